/*
 * Spawns 40 medium asteroids with a Simples falling at -40, then switches to Wave24, zeroes the
 * wave clock and increments repeticaoWave.
 */
using UnityEngine;

public class Wave23 : AsteroidWave {

	int i = 0;

	public Wave23() {}

	protected override void Start() {
		base.Start();

		minWaveDelay = 0.6f;
		maxWaveDelay = 0.6f;
		// Update never redraws waveDelay, so every one of the 40 gaps is 0.4.
		waveDelay = 0.4f;
	}

	protected override void Update () {
		base.Update();
		
		
		if(novoTempoUpdate - ultimoTempoUpdate > waveDelay && i < 40) {
			GameObject g = Instantiate(asteroidMedio, CalcularPosicao(asteroidMedio), Quaternion.identity) as GameObject;
			Destroy(g.GetComponent<SortearComportamentoAsteroid>());
			g.AddComponent<Simples>().velocidadeDescida = -40f;
			i++;
			ultimoTempoUpdate = novoTempoUpdate;
		} else if(i >= 40) {
			Copiar(gameObject.AddComponent<Wave24>());
			tempoTotalInicioWave = 0f;
			gameObject.GetComponent<GerenciadorPontosEVida>().repeticaoWave++;
			Destroy(this);
		}
	}
}

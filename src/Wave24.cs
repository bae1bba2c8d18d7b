/*
 * Spawns 40 large asteroids with a Simples falling at -25, 0.8 apart, then returns to Wave22,
 * closing a Wave22 → Wave23 → Wave24 cycle.
 */
using UnityEngine;

public class Wave24 : AsteroidWave {

	int i = 0;

	GerenciadorPontosEVida gerenciador;

	public Wave24() {}

	protected override void Start() {
		base.Start();

		minWaveDelay = 0.6f;
		maxWaveDelay = 0.6f;
		waveDelay = 0.8f;
		gerenciador = gameObject.GetComponent<GerenciadorPontosEVida>();

	}

	protected override void Update () {
		base.Update();
		
		
		if(novoTempoUpdate - ultimoTempoUpdate > waveDelay && i < 40) {
			GameObject g = Instantiate(asteroidGrande, CalcularPosicao(asteroidGrande), Quaternion.identity) as GameObject;
			Destroy(g.GetComponent<SortearComportamentoAsteroid>());
			g.AddComponent<Simples>().velocidadeDescida = -25f;
			i++;
			ultimoTempoUpdate = novoTempoUpdate;
		} else if(i >= 40) {
			Copiar(gameObject.AddComponent<Wave22>());
			// The giant asteroid spawns only while the shared flag is false. Setting it true makes
			// later passes through this cycle skip it until the flag is cleared again, as Wave19
			// does.
			if(!gerenciador.repetirAsteroidGigante) {
				Instantiate(asteroidGigante);
				gerenciador.repetirAsteroidGigante = true;
			}

			tempoTotalInicioWave = 0f;
			Destroy(this);
		}
	}
}

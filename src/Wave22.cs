/*
 * Spawns 40 small asteroids, each with a Simples falling at -30 and a random 0.2–0.4 gap. It then
 * switches to Wave23, zeroes tempoTotalInicioWave and increments repeticaoWave.
 */
using UnityEngine;

public class Wave22 : AsteroidWave {

	int i = 0;

	public Wave22() {}

	protected override void Start() {
		base.Start();

		minWaveDelay = 0.2f;
		maxWaveDelay = 0.4f;

		waveDelay = Random.Range(minWaveDelay, maxWaveDelay);
	}

	protected override void Update () {
		base.Update();


		if(novoTempoUpdate - ultimoTempoUpdate > waveDelay && i < 40) {
			GameObject g = Instantiate(asteroidPequeno, CalcularPosicao(asteroidPequeno), Quaternion.identity) as GameObject;
			Destroy(g.GetComponent<SortearComportamentoAsteroid>());
			g.AddComponent<Simples>().velocidadeDescida = -30f;
			i++;

			ultimoTempoUpdate = novoTempoUpdate;
			waveDelay = Random.Range(minWaveDelay, maxWaveDelay);
		} else if(i >= 40) {
			Copiar(gameObject.AddComponent<Wave23>());
			tempoTotalInicioWave = 0f;
			gameObject.GetComponent<GerenciadorPontosEVida>().repeticaoWave++;
			Destroy(this);
		}
	}

}

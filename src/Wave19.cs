/*
 * Spawns one random object per delay from a fixed 31-value table. Once tempoTotalInicioWave passes
 * 720, it replaces itself with Wave20 or Wave22, chosen by the shared
 * GerenciadorPontosEVida.repeticaoWave counter. Update calls base.Update before testing either
 * timer.
 */
using UnityEngine;

public class Wave19 : AsteroidWave {
	
	GerenciadorPontosEVida gerenciador;

	public Wave19() {}

	/// <summary>
	/// Fields are set before base.Start runs, so base.Start sees these delays. It also resets
	/// novoTempoUpdate to 0, so the first spawn waits one waveDelay.
	/// </summary>
	protected override void Start() {
		gerenciador = gameObject.GetComponent<GerenciadorPontosEVida>();

		minWaveDelay = 0.4f;
		maxWaveDelay = 0.6f;
		novoTempoUpdate = 5f;
		base.Start();
	}

	protected override void Update () {
		base.Update ();

		if(novoTempoUpdate - ultimoTempoUpdate > waveDelay) {

			// Random.Range with ints excludes the upper bound, so values run 0–30. 0–23 give a
			// small asteroid (24 in 31), 24–26 medium (3), 27–28 large (2), 29 a satellite and 30
			// an astronaut (1 each), so every value lands in a branch.
			int random = Random.Range(0, 31);

			if(random <= 23) {
				Instantiate(asteroidPequeno, CalcularPosicao(asteroidPequeno), Quaternion.identity);
			} else if(random >= 24 && random <= 26) {
				Instantiate(asteroidMedio, CalcularPosicao(asteroidMedio), Quaternion.identity);
			} else if(random == 27 || random == 28) {
				Instantiate(asteroidGrande, CalcularPosicao(asteroidGrande), Quaternion.identity);
			} else if(random == 29) {
				Instantiate(satelite, CalcularPosicao(satelite), Quaternion.identity);
			} else if(random == 30) {
				Instantiate(astronauta, CalcularPosicao(astronauta), Quaternion.identity);
			}

			waveDelay = Random.Range(minWaveDelay, maxWaveDelay);
			ultimoTempoUpdate = novoTempoUpdate;
		}

		// If repeticaoWave is anything other than 0 or 1, neither branch runs and this wave keeps
		// spawning past 720.
		if(tempoTotalInicioWave > 720f) {
			if(gerenciador.repeticaoWave == 0) {
				Copiar(gameObject.AddComponent<Wave20>());
				Destroy (this);
			} else if(gerenciador.repeticaoWave == 1) {
				Copiar(gameObject.AddComponent<Wave22>());
				// Cleared here so that Wave24 spawns the giant asteroid on this path.
				gerenciador.repetirAsteroidGigante = false;
				Destroy (this);
			}
		}
	}

}

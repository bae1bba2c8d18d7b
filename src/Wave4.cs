/*
 * Spawns a random object after each 0.8–1.2 gap, using a 31-value weighting that strongly favours
 * small asteroids. It switches to Wave5 once tempoTotalInicioWave exceeds 180.
 */
using UnityEngine;

public class Wave4 : AsteroidWave {

	public Wave4() {}

	protected override void Start() {
		// The delay bounds are set before base.Start, so base.Start already sees them.
		minWaveDelay = 0.8f;
		maxWaveDelay = 1.2f;
		novoTempoUpdate = 5f;
		base.Start();
	}

	protected override void Update () {
		base.Update ();

		if(novoTempoUpdate - ultimoTempoUpdate > waveDelay) {

			// Ints 0–30: 24 in 31 draws give small, 3 medium, 2 large, 1 satellite and 1
			// astronaut.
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

			// Checked every frame, whether or not a spawn happened.
			if(tempoTotalInicioWave > 180f) {
				Copiar(gameObject.AddComponent<Wave5>());
				Destroy(this);
			}

			// Logs the wave clock to the Unity console each frame.
			print(tempoTotalInicioWave);
	}
}

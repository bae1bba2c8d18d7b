/*
 * Spawns random asteroids, satellites and astronauts at random intervals, then hands over to
 * Wave10. Start sets the delay range before base setup; Update runs base logic first, spawns when
 * the gap exceeds the delay, then checks total wave time.
 */
using UnityEngine;

public class Wave9 : AsteroidWave {


	// Use this for initialization
	protected override void Start () {
		minWaveDelay = 0.6f;
		maxWaveDelay = 0.9f;
		novoTempoUpdate = 5f;
		base.Start ();
	}
	
	// Update is called once per frame
	protected override void Update () {	
		base.Update ();
	
		if ((novoTempoUpdate - ultimoTempoUpdate) > waveDelay) {
			// spawn 
			int numeroRandomico = Random.Range (0, 31);
			// The integer Range excludes 31, so draws run from 0 to 30: small gets 24 of 31 draws,
			// medium 3, large 2, and satellite and astronaut 1 each.
			if (numeroRandomico <= 23) {
				Instantiate (asteroidPequeno, CalcularPosicao (asteroidPequeno), Quaternion.identity);
			} else if (numeroRandomico >= 24 && numeroRandomico <= 26) {
				Instantiate (asteroidMedio, CalcularPosicao (asteroidMedio), Quaternion.identity);
			} else if (numeroRandomico == 27 || numeroRandomico == 28) {
				Instantiate (asteroidGrande, CalcularPosicao (asteroidGrande), Quaternion.identity);
			} else if (numeroRandomico == 29) {
				Instantiate (satelite,CalcularPosicao(satelite),Quaternion.identity);
			} else if (numeroRandomico == 30) {
				Instantiate (astronauta,CalcularPosicao(astronauta),Quaternion.identity);
			}
			ultimoTempoUpdate = novoTempoUpdate;
			waveDelay = Random.Range (minWaveDelay, maxWaveDelay);
		}

		
		if (tempoTotalInicioWave > 360f) { 
			// Adiciona a próxima wave e deleta esta
			Copiar (gameObject.AddComponent<Wave10> ());
			// Removes only this component; the GameObject stays, now driven by the new wave.
			Destroy (this);

		} 

		print (tempoTotalInicioWave);


	}
}

/*
 * Spawns the giant asteroid once in Start, then a fixed batch of 8 small, 5 medium, 3 large, 2
 * satellites and 1 astronaut in random order with 0.4–0.6 gaps, before moving on to Wave21. A type
 * leaves the asteroids list when its counter hits 0, and the draw rerolls when it repeats the
 * previous list position.
 */
using UnityEngine;
using System.Collections;

public class Wave20 : AsteroidWave {

	//Variáveis de Asteroids
	int indexAsteroid;
	private ArrayList asteroids;

	/// <summary>
	/// Position 1 holds the small prefab here, so the first draw avoids small asteroids unless it
	/// is the only type left.
	/// </summary>
	private int indexAntigo = 1;

	public Wave20() {}
	
	protected override void Start() {
		base.Start();
		
		//Defesenvolviemnto da Wave
		minWaveDelay = 0.4f;
		maxWaveDelay = 0.6f;
		
		//Preparação para ativar novos tipos de asteroid 
		qtdPequeno = 8;
		qtdGrande = 3;
		qtdMedio = 5;
		qtdSatelite = 2;
		qtdAstronauta = 1;


		asteroids = new ArrayList();
		asteroids.Add(asteroidMedio);
		asteroids.Add(asteroidPequeno);
		asteroids.Add(astronauta);
		asteroids.Add(satelite);
		asteroids.Add(asteroidGrande);

		// Instantiated with no position argument, so it appears wherever the prefab's own
		// transform places it.
		Instantiate(asteroidGigante);
	}
	
	protected override void Update () {
		base.Update();
		
		if(novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count > 0) {

			

			//Sorteia o asteroide
			indexAsteroid = Random.Range(0, asteroids.Count);
			
			//Caso o sorteado seja igual ao anterior ele resorteia mais de uma vez sea neucessario mantem a possibilidade de repetição
			while(indexAntigo == indexAsteroid && asteroids.Count > 1) {
				indexAsteroid = Random.Range(0, asteroids.Count);
			} 
			
			GameObject asteroid = asteroids[indexAsteroid] as GameObject;
			
			// Matching is by prefab name, so these branches may follow a different order than the
			// list without effect. If two prefabs shared a name, the earlier branch would always
			// win.
			if(asteroid.name == asteroidPequeno.name) {
				Instantiate(asteroidPequeno, CalcularPosicao(asteroidPequeno), Quaternion.identity);
				qtdPequeno--;
				if(qtdPequeno == 0) 
					asteroids.RemoveAt(indexAsteroid);
			} else if(asteroid.name == asteroidGrande.name) {
				Instantiate(asteroidGrande, CalcularPosicao(asteroidGrande), Quaternion.identity);
				qtdGrande--;
				if(qtdGrande == 0) 
					asteroids.RemoveAt(indexAsteroid);
			} else if(asteroid.name == asteroidMedio.name) {
				Instantiate(asteroidMedio, CalcularPosicao(asteroidMedio), Quaternion.identity);
				qtdMedio--;
				if(qtdMedio == 0) 
					asteroids.RemoveAt(indexAsteroid);
			} else if(asteroid.name == astronauta.name) {
				Instantiate(astronauta, CalcularPosicao(astronauta), Quaternion.identity);
				qtdAstronauta--;
				if(qtdAstronauta == 0) 
					asteroids.RemoveAt(indexAsteroid);
			}  else if(asteroid.name == satelite.name) {
				Instantiate(satelite, CalcularPosicao(satelite), Quaternion.identity);
				qtdSatelite--;
				if(qtdSatelite == 0) 
					asteroids.RemoveAt(indexAsteroid);
			}

			// After the 19th spawn empties the list, an 8-unit gap is set, so the else branch
			// waits that long before switching to Wave21.
			if(asteroids.Count == 0) {
				waveDelay = 8f;
			} else {
				waveDelay = Random.Range(minWaveDelay, maxWaveDelay);
			}

			ultimoTempoUpdate = novoTempoUpdate;
			indexAntigo = indexAsteroid;

		} else if(novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count == 0) {
			Copiar(gameObject.AddComponent<Wave21>());
			Destroy (this);
		}
	}

}

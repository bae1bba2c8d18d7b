/*
 * Spawns a fixed batch of 4 small, 3 medium, 1 large asteroid and 1 astronaut (9 objects in all)
 * in random order with 0.8–1.3 gaps, then hands over to Wave4. Remaining types live in the
 * asteroids list. Each spawn decrements that type's counter and removes the type at 0, so the list
 * shrinks to empty.
 */
using UnityEngine;
using System.Collections;

public class Wave3 : AsteroidWave {

	//Variáveis de Asteroids
	int indexAsteroid;
	private ArrayList asteroids;
	
	/// <summary>
	/// Starts at 1, so the first draw rerolls off the medium prefab at position 1.
	/// </summary>
	private int indexAntigo = 1;

	public Wave3() {}

	protected override void Start() {
		base.Start();
		
		//Defesenvolviemnto da Wave
		minWaveDelay = 0.8f;
		maxWaveDelay = 1.3f;
		// Assigned after base.Start, so this value replaces whatever base.Start put there.
		novoTempoUpdate = 5f;
		
		//Preparação para ativar novos tipos de asteroid 
		qtdPequeno = 4;
		qtdMedio = 3;
		qtdGrande = 1;
		qtdAstronauta = 1;
		asteroids = new ArrayList();
		asteroids.Add(asteroidPequeno);
		asteroids.Add(asteroidMedio);
		asteroids.Add(asteroidGrande);
		asteroids.Add(astronauta);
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
			
			if(asteroid.name == asteroidPequeno.name) {
				Instantiate(asteroidPequeno, CalcularPosicao(asteroidPequeno), Quaternion.identity);
				qtdPequeno--;
				if(qtdPequeno == 0) 
					asteroids.RemoveAt(indexAsteroid);
			} else if(asteroid.name == asteroidMedio.name) {
				Instantiate(asteroidMedio, CalcularPosicao(asteroidMedio), Quaternion.identity);
				qtdMedio--;
				if(qtdMedio == 0) 
					asteroids.RemoveAt(indexAsteroid);
			} else if(asteroid.name == asteroidGrande.name) {
				Instantiate(asteroidGrande, CalcularPosicao(asteroidGrande), Quaternion.identity);
				qtdGrande--;
				if(qtdGrande == 0) 
					asteroids.RemoveAt(indexAsteroid);
			} else if(asteroid.name == astronauta.name) {
				Instantiate(astronauta, CalcularPosicao(astronauta), Quaternion.identity);
				qtdAstronauta--;
				if(qtdAstronauta == 0) 
					asteroids.RemoveAt(indexAsteroid);
			} 
			
			waveDelay = Random.Range(minWaveDelay, maxWaveDelay);
			ultimoTempoUpdate = novoTempoUpdate;
			indexAntigo = indexAsteroid;
			
		} else if(novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count == 0) {
			Copiar(gameObject.AddComponent<Wave4>());
			Destroy(this);
		}
	}
}

/*
 * Spawns a fixed batch of 9 small, 9 medium, 3 large asteroids and 1 astronaut (22 in all) in
 * random order with 0.8–1.2 gaps, then hands over to Wave7. The asteroids list holds the types
 * still owed, and a type leaves it when its counter reaches 0. While more than one type remains,
 * the draw avoids repeating the previous list position.
 */
using UnityEngine;
using System.Collections;

public class Wave6 : AsteroidWave {

	//Variáveis de Asteroids
	int indexAsteroid;
	private ArrayList asteroids;
	
	private int indexAntigo = 1;

	public Wave6() {}

	protected override void Start() {
		base.Start();
		
		//Defesenvolviemnto da Wave
		minWaveDelay = 0.8f;
		maxWaveDelay = 1.2f;

		//Preparação para ativar novos tipos de asteroid 
		qtdPequeno = 9;
		qtdMedio = 9;
		qtdGrande = 3;
		qtdAstronauta = 1;
		// Set after base.Start, so it replaces any value base.Start gave it.
		novoTempoUpdate = 5f;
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
			
			// Each branch removes its type at the current indexAsteroid, which is still valid
			// because nothing else changed the list this frame.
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
			Copiar(gameObject.AddComponent<Wave7>());
			Destroy(this);
		}
	}
}

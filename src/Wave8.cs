/*
 * Spawns 6 small, 4 medium and 2 large asteroids plus 2 satellites (14 in all) in random order
 * with 0.8–1.0 gaps, then hands over to Wave9. The asteroids list shrinks as counters hit 0, and
 * the draw avoids repeating the last list position.
 */
using UnityEngine;
using System.Collections;

public class Wave8 : AsteroidWave {

	//Variáveis de Asteroids
	int indexAsteroid;
	private ArrayList asteroids;
	
	/// <summary>
	/// Starts at 1, the medium prefab's position.
	/// </summary>
	private int indexAntigo = 1;

	public Wave8() {}

	protected override void Start() {
		base.Start();
		
		//Defesenvolviemnto da Wave
		minWaveDelay = 0.8f;
		maxWaveDelay = 1f;
		
		//Preparação para ativar novos tipos de asteroid 
		qtdPequeno = 6;
		qtdMedio = 4;
		qtdGrande = 2;
		qtdSatelite = 2;
		asteroids = new ArrayList();
		asteroids.Add(asteroidPequeno);
		asteroids.Add(asteroidMedio);
		asteroids.Add(asteroidGrande);
		asteroids.Add(satelite);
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
			
			// The branches test satellite before large, unlike the list order. Matching is by
			// name, so this matters only if two prefabs share a name.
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
			} else if(asteroid.name == satelite.name) {
				Instantiate(satelite, CalcularPosicao(satelite), Quaternion.identity);
				qtdSatelite--;
				if(qtdSatelite == 0) 
					asteroids.RemoveAt(indexAsteroid);
			} else if(asteroid.name == asteroidGrande.name) {
				Instantiate(asteroidGrande, CalcularPosicao(asteroidGrande), Quaternion.identity);
				qtdGrande--;
				if(qtdGrande == 0) 
					asteroids.RemoveAt(indexAsteroid);
			}
			
			waveDelay = Random.Range(minWaveDelay, maxWaveDelay);
			ultimoTempoUpdate = novoTempoUpdate;
			indexAntigo = indexAsteroid;
			
		} else if(novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count == 0) {
			Copiar(gameObject.AddComponent<Wave9>());
			Destroy(this);
		}
	}	

}

/*
 * Spawns 7 small and 9 medium asteroids plus 2 satellites in random order with 0.8–1.0 gaps, then
 * hands over to Wave8. Types are drawn from the asteroids list, decremented per spawn and removed
 * at 0.
 */
using UnityEngine;
using System.Collections;

public class Wave7 : AsteroidWave {

	//Variáveis de Asteroids
	int indexAsteroid;
	private ArrayList asteroids;
	
	/// <summary>
	/// Position 1 is the medium prefab, so the first draw avoids it while other types remain.
	/// </summary>
	private int indexAntigo = 1;
	
	public Wave7() {}
	
	protected override void Start() {
		// Unlike Wave2, Wave3 and Wave6, novoTempoUpdate is left as base.Start leaves it.
		base.Start();
		
		//Defesenvolviemnto da Wave
		minWaveDelay = 0.8f;
		maxWaveDelay = 1f;
		
		//Preparação para ativar novos tipos de asteroid 
		qtdPequeno = 7;
		qtdMedio = 9;
		qtdSatelite = 2;

		asteroids = new ArrayList();
		asteroids.Add(asteroidPequeno);
		asteroids.Add(asteroidMedio);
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
			}
			
			// Redrawn after each spawn, including the last, so the handover waits one more 0.8–1.0
			// gap.
			waveDelay = Random.Range(minWaveDelay, maxWaveDelay);
			ultimoTempoUpdate = novoTempoUpdate;
			indexAntigo = indexAsteroid;

		} else if(novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count == 0) {
			Copiar(gameObject.AddComponent<Wave8>());
			Destroy(this);
		}
	}
}

/*
 * Spawns a fixed batch of 7 small, 3 medium and 1 large asteroid in random order, then hands over
 * to Wave3. The asteroids list holds the prefab types still owed. Each pick spawns one, decrements
 * that type's counter and drops the type from the list when its counter reaches 0.
 */
using UnityEngine;
using System.Collections;

public class Wave2 : AsteroidWave {

	//Variáveis de Asteroids
	int indexAsteroid;
	private ArrayList asteroids;

	/// <summary>
	/// Starts at 1, so the first draw rerolls away from list position 1 (the medium prefab) while
	/// more than one type remains.
	/// </summary>
	private int indexAntigo = 1;

	public Wave2() {}

	protected override void Start() {
		base.Start();

		//Defesenvolviemnto da Wave
		minWaveDelay = 0.8f;
		maxWaveDelay = 1.5f;
		novoTempoUpdate = 5f;

		//Preparação para ativar novos tipos de asteroid 
		qtdPequeno = 7;
		qtdMedio = 3;
		qtdGrande = 1;
		asteroids = new ArrayList();
		asteroids.Add(asteroidPequeno);
		asteroids.Add(asteroidMedio);
		asteroids.Add(asteroidGrande);
	}

	protected override void Update () {
		base.Update();

		// The gap between novoTempoUpdate and ultimoTempoUpdate must exceed waveDelay. Copying
		// novoTempoUpdate into ultimoTempoUpdate after a spawn restarts that gap.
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
			}

			waveDelay = Random.Range(minWaveDelay, maxWaveDelay);
			ultimoTempoUpdate = novoTempoUpdate;
			indexAntigo = indexAsteroid;

		} else if(novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count == 0) {
			Copiar(gameObject.AddComponent<Wave3>());
			Destroy (this);
		}
	}

}

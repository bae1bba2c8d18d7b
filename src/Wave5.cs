/*
 * Spawns 30 small asteroids, each with a Simples falling at -30 and a random 0.3–0.5 gap, then
 * hands over to Wave6.
 */
using UnityEngine;

public class Wave5 : AsteroidWave {

	//Variáveis de Asteroids
	private int i = 0;

	public Wave5() {}
	
	protected override void Start() {
		base.Start();
		
		//Defesenvolviemnto da Wave
		minWaveDelay = 0.3f;
		maxWaveDelay = 0.5f;
		// Drawn here so the first spawn already uses this wave's range.
		waveDelay = Random.Range(minWaveDelay, maxWaveDelay);
	}

	protected override void Update () {
		base.Update ();

		if(novoTempoUpdate - ultimoTempoUpdate > waveDelay && i < 30) {
			GameObject g = Instantiate(asteroidPequeno, CalcularPosicao(asteroidPequeno), Quaternion.identity) as GameObject;
			Destroy(g.GetComponent<SortearComportamentoAsteroid>());
			g.AddComponent<Simples>().velocidadeDescida = -30f;
			i++;
			ultimoTempoUpdate = novoTempoUpdate;
			waveDelay = Random.Range(minWaveDelay, maxWaveDelay);
		} else if(i >= 30) {
			Copiar(gameObject.AddComponent<Wave6>());
			Destroy(this);
		}

	}
}

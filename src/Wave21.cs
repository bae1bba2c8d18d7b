/*
 * Runs a five-step sequence, one step per 4-unit gap: small, medium, large, satellite, astronaut.
 * Each is spawned at its prefab position, with SortearComportamentoAsteroid swapped for a Simples
 * falling at -15. The sixth step bumps repeticaoWave, spawns the giant asteroid and restarts from
 * Wave1.
 */
using UnityEngine;

public class Wave21 : AsteroidWave {

	int i = 0;
	GerenciadorPontosEVida gerenciador;

	public Wave21() {}

	protected override void Start() {
		gerenciador = gameObject.GetComponent<GerenciadorPontosEVida>();
		base.Start();
		// Set after base.Start and never changed in Update, so every step waits the same 4 units.
		waveDelay = 4f;
	}

	protected override void Update () {
		base.Update();

		if(novoTempoUpdate - ultimoTempoUpdate > waveDelay) {
			if(i == 0) {
				GameObject g = Instantiate(asteroidPequeno) as GameObject;
				Destroy(g.GetComponent<SortearComportamentoAsteroid>());
				g.AddComponent<Simples>().velocidadeDescida = -15f;
			} else if(i == 1) {
				GameObject g = Instantiate(asteroidMedio) as GameObject;
				Destroy(g.GetComponent<SortearComportamentoAsteroid>());
				g.AddComponent<Simples>().velocidadeDescida = -15f;				
			} else if(i == 2) {
				GameObject g = Instantiate(asteroidGrande) as GameObject;
				Destroy(g.GetComponent<SortearComportamentoAsteroid>());
				g.AddComponent<Simples>().velocidadeDescida = -15f;				
			} else if(i == 3) {
				GameObject g = Instantiate(satelite) as GameObject;
				Destroy(g.GetComponent<SortearComportamentoAsteroid>());
				g.AddComponent<Simples>().velocidadeDescida = -15f;				
			} else if(i == 4) {
				GameObject g = Instantiate(astronauta) as GameObject;
				Destroy(g.GetComponent<SortearComportamentoAsteroid>());
				g.AddComponent<Simples>().velocidadeDescida = -15f;				
			} else if(i == 5) {
				gerenciador.repeticaoWave++;
				// Zeroed before Copiar runs, so the clock is already 0 at that call.
				tempoTotalInicioWave = 0f;
				Copiar(gameObject.AddComponent<Wave1>());
				gerenciador.repetirAsteroidGigante = true;
				Instantiate(asteroidGigante);
				Destroy (this);
			}

			// Also runs on the i == 5 step, since Destroy removes the component only at the end of
			// the frame.
			ultimoTempoUpdate = novoTempoUpdate;
			i++;
		}
	}

}

using UnityEngine;

/* **************** SortearComportamentoAsteroid ************* 
 * Classe sorteadora de comportamentos, ela fara um agregamento das classes de
 * comportamento dependendo de quais acesso que o asteroid terá na onda dele respéctiva.
 * Por exemplo, asteroids na wave1 teram acesso somente as classes Simples etc.. 
 */
public class SortearComportamentoAsteroid : MonoBehaviour {
		
	public bool podeSimplesComVelocidade;
	public float velocidadeSimples;
	public float velocidadeTurbo;
	public float velocidadeLateral;
	
	public int rangeMaximo = 4;
	
	// Use this for initialization
	void Start ()
	{
		// Without SimplesComVelocidade the choice is Simples or ZigZag. With it but no turbo speed
		// set, only Simples is possible.
		if (!podeSimplesComVelocidade)
		{
			rangeMaximo = 3;
		}
		else if (velocidadeTurbo == 0f)
		{
			rangeMaximo = 2;
		}

		// Random.Range with ints excludes the maximum. A max of 4 allows 1 to 3, 3 allows 1 to 2,
		// and 2 allows only 1 (Simples).
		int rnd = Random.Range(1, rangeMaximo);

		if (rnd == 1) // Simples
		{
			Simples aux = gameObject.AddComponent<Simples>();
			aux.velocidadeDescida = velocidadeSimples;
		}
		else if (rnd == 2) // ZigZag
		{
			ZigZag aux = gameObject.AddComponent<ZigZag>();
			aux.velocidadeMovimentoDescida = velocidadeSimples;
			aux.velocidadeMovimentoLateral = velocidadeLateral;
		}
		else if (rnd == 3) // SimplesComVelocidade
		{
			SimplesComVelocidade aux = gameObject.AddComponent<SimplesComVelocidade>();
			aux.velocidadeDescidaRapido = velocidadeTurbo;
			aux.velocidadeDescidaSimples = velocidadeSimples;
		}
		
		// The component removes itself after adding one behaviour, so the draw happens once per
		// asteroid.
		Destroy(this);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

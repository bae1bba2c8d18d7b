using UnityEngine;
using System;
/* ******************** ZigZag **************************
 * Classe que tornará este asteroid imprevisível, pela sua movimentação em ziguezague 
 * intercalado por ser aleatório.
 */
public class ZigZag : ComportamentoAsteroid {
		
	// Velocidade que o asteroid se movimentará lateralmente
	public float velocidadeMovimentoLateral;
	// Velocidade que o asteroid se movimentará para baixo
	public float velocidadeMovimentoDescida;

	private float movimento;
	private float posicaoXPixel;
	
	private exSprite sprite;
	
	// Tempo de mudança no movimento de ziguezague
	private float tempoMudanca;
	
	private float rndTimer;
	
	private float tempoAtualChecagem;
	
	private float tempoParaChecarLimite = 0.3f;
	
	// Use this for initialization
	void Start ()
	{
		// Deixa o movimento em direição randômica, 1 = direita e 2 = esquerda.
		if (UnityEngine.Random.Range(1, 3) == 1)
			movimento = velocidadeMovimentoLateral;
		else
			movimento = -velocidadeMovimentoLateral;
			
		rndTimer = UnityEngine.Random.Range(0.6f, 1.5f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		posicaoXPixel = Camera.main.WorldToViewportPoint(transform.position).x;
		
		tempoMudanca += Time.deltaTime; // aumenta o contador de tempo
		// Once the collider is gone after a hit, the direction stops changing.
		if (this.collider != null)
		{
			tempoAtualChecagem += Time.deltaTime;
			// Edges and the random timer are checked only every 0.3 s. Without this, an object
			// near an edge could flip every frame and jitter in place.
			if (tempoAtualChecagem >= tempoParaChecarLimite)
			{
				// Caso chegue nos extremos da tela ele movimentará para o lado oposto.
				if (posicaoXPixel <= 0.15f || posicaoXPixel >= 0.85f  || tempoMudanca > rndTimer)
				{
					movimento = (-1) * movimento;
					// Within an edge zone the move is always inward, however long it takes to leave.
					if (posicaoXPixel <= 0.15f) movimento = Math.Abs(movimento);
					if (posicaoXPixel >= 0.85f) movimento = -Math.Abs(movimento);
					rndTimer = UnityEngine.Random.Range(0.6f, 1.5f);
					tempoMudanca = 0f;
				}

				tempoAtualChecagem = 0f;
			}

		}
		
	}
	
	void FixedUpdate()
	{
		rigidbody.velocity = new Vector3(movimento, velocidadeMovimentoDescida, 0f);
	}
}

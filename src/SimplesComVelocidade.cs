using UnityEngine;

/*
 * Classe única para o Comportamento somente para descida do asteroid. 
 */

/* ************** SimplesComVelocidade *****************
 * Idêntico Simples, aumentando a velocidade de descida quando estiver próximo
 * da parte inferior para fazer com que o usuário trabalhe nos reflexos.
 */
public class SimplesComVelocidade : ComportamentoAsteroid {
	
	//Velocidade de descida
	public float velocidadeDescidaSimples;
	public float velocidadeDescidaRapido;
	private double pontoDeImpulso;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The viewport y runs from 1 at the top to 0 at the bottom. Below 0.8, the top fifth of
		// the screen, the fast speed takes over.
		float pontoImpulso = Camera.main.WorldToViewportPoint(transform.position).y;
		
		// The collider check stops the speed-up once the asteroid has been hit and its collider
		// removed.
		if (pontoImpulso < 0.8 && this.collider != null)
		{
			// This overwrites the normal speed for good, so the speed-up happens only once.
			velocidadeDescidaSimples = velocidadeDescidaRapido;
		}
	}
	
	void FixedUpdate()
	{
		rigidbody.velocity = new Vector3(0f, velocidadeDescidaSimples, 0f);
	}
}

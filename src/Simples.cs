using UnityEngine;

/*
 * Classe única para o Comportamento somente para descida do asteroid
 */
/* ******************* Simples ************************
 * Classe que rege o comportamento do asteroid somente para descer na tela,
 * recebendo somente a velocidade de descida e setando no RigidBody.
 */
public class Simples : ComportamentoAsteroid {
	
	public float velocidadeDescida;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// The velocity is reset every physics step, so gravity and collisions cannot change the fall.
	/// A negative value moves the object down.
	/// </summary>
	void FixedUpdate()
	{
		rigidbody.velocity = new Vector3(0f, velocidadeDescida, 0f);
	}
}

/*
 * A falling satellite whose touch costs one life and plays the explosion; only when that leaves
 * zero lives does it clear its tag and end the game. Reaching "LimiteMorte" removes it with no
 * penalty.
 */
using UnityEngine;
using System;
public class ComportamentoSatelite : TouchableObject {
	
	public float velocidadeDescida;
	
	private GerenciadorPontosEVida gerenciadorJogo;
	
	// Use this for initialization
	void Start()
	{
		gerenciadorJogo = GameObject.Find("Gerenciador de  Jogo").GetComponent<GerenciadorPontosEVida>();
	}
	
	void FixedUpdate()
	{
		rigidbody.velocity = new Vector3(0f, velocidadeDescida, 0f);
	}
	
	public override void OnTouchDown()
	{
		gerenciadorJogo.TirarVida();
		Destroy(gameObject.collider);

        exSprite sprite = gameObject.GetComponent<exSprite>();
        sprite.spanim.Stop();
        sprite.spanim.Play("ExplosaoAsteroid");
        audio.Play();

		// Equality with zero, so a touch at 3 lives leaves 2 and play goes on.
		if (gerenciadorJogo.vidas == 0)
        {
        	gameObject.tag = String.Empty;
			gerenciadorJogo.GameOver();
        }
	}
	
	private void OnMouseDown()
	{
		OnTouchDown();
	}
	
	public void DeletarObjeto()
	{
		Destroy(gameObject);
	}
	
	private void OnTriggerEnter(Collider colInfo)
	{
		if (colInfo.gameObject.name == "LimiteMorte")
		{
			Destroy(gameObject);
		}
	}
}

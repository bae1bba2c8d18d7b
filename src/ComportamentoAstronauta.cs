/*
 * An astronaut that falls at a fixed speed; touching it during play removes three lives and ends
 * the game, while reaching "LimiteMorte" just removes it with no penalty.
 */
using UnityEngine;
using System;


public class ComportamentoAstronauta : TouchableObject {

    public float velocidadeDescida;
    private GerenciadorPontosEVida gerenciadorJogo;

    // Use this for initialization
    void Start()
    {
        gerenciadorJogo = GameObject.Find("Gerenciador de  Jogo").GetComponent<GerenciadorPontosEVida>();
   }

    void FixedUpdate()
    {
        // Velocity is reset each physics step, so only velocidadeDescida decides the fall rate.
        rigidbody.velocity = new Vector3(0f, velocidadeDescida, 0f);
    }

    public override void OnTouchDown()
    {
        // A timeScale of zero, as when paused, makes the touch do nothing.
        if (Time.timeScale > 0)
        {
            gerenciadorJogo.TirarVida();
            gerenciadorJogo.TirarVida();
            gerenciadorJogo.TirarVida();
            // Removing the collider stops further touches and trigger contacts while the explosion
            // plays.
            Destroy(gameObject.collider);

        exSprite sprite = gameObject.GetComponent<exSprite>();
        sprite.spanim.Stop();

        sprite.spanim.Play("ExplosaoAsteroid");
        audio.Play();
        // Clearing the tag keeps GameOver's search for "Asteroid" objects from destroying this one
        // mid-explosion.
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

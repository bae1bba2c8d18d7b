/*
 * A giant asteroid that falls at velocidadeSimples and needs touchCountMax touches to break;
 * breaking scores pontos and spawns an explosion that tracks it and can destroy it. Letting it
 * pass "LimiteMorte" takes three lives and ends the game, and each destruction may spawn the next
 * giant.
 */
using UnityEngine;

public class DetonarAsteroidGigante : TouchableObject {

    public int touchCountMax;
    private int touchCount; // Contador de toques no asteroid

    private GerenciadorPontosEVida gerenciadorJogo;
    public int pontos; // pontos ganho
    public float velocidadeSimples;
    public GameObject explosaoAsteroidGigante;

    // Use this for initialization
    void Start()
    {
        gerenciadorJogo = GameObject.Find("Gerenciador de  Jogo").GetComponent<GerenciadorPontosEVida>();
    }

    // Update is called once per frame
    void Update()
    {
        // With touchCountMax 3 the third touch enters here once; resetting touchCount and removing
        // the collider keep it from entering again.
        if (touchCount >= touchCountMax)
        {
            touchCount = 0;
            Destroy(gameObject.collider);
            gerenciadorJogo.pontos += pontos;
            GameObject explosao = Instantiate(explosaoAsteroidGigante, transform.position, Quaternion.identity) as GameObject;
            explosao.GetComponent<DestruirAsteroidGigante>().asteroidGigante = this.gameObject;

            
        }

    }

    void FixedUpdate()
    {
        rigidbody.velocity = new Vector3(0f, velocidadeSimples, 0f);
    }

    public override void OnTouchDown()
    {
        touchCount += 1;
    }

    private void OnMouseDown()
    {
        touchCount += 1;
    }

    /// <summary>
    /// Fires when the asteroid leaves the limit's trigger, not on first contact.
    /// </summary>
    void OnTriggerExit(Collider colInfo)
    {
        if (colInfo.gameObject.name == "LimiteMorte")
        {
            gerenciadorJogo.TirarVida();
            gerenciadorJogo.TirarVida();
            gerenciadorJogo.TirarVida();
            gerenciadorJogo.GameOver();
            Destroy(gameObject);
        }
    }

    void OnDestroy()
    {
        // GameOver sets repetirAsteroidGigante to false before destroying asteroids, so those
        // destroyed at game over do not respawn.
        if (gerenciadorJogo.repetirAsteroidGigante)
        {
            gerenciadorJogo.InstanciarAsteroidGigante();
        }
    }
}

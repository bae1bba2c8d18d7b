using UnityEngine;
using System;

/* ***************** DetonarAsteroid ***************
 * Classe que regerá a movimentação de um asteroide para os gerados na parte superior da tela
 * será necessário ativar mais de um touch no asteroid para detonar sendo adicionado uma
 * pontuação maior, motivando o usuário a bater com mais precisão cada asteroid.
 */
public class DetonarAsteroid : TouchableObject {

    public int touchCountMax;
    private int touchCount; // Contador de toques no asteroid

    private GerenciadorPontosEVida gerenciadorJogo;
    public int pontos; // pontos ganho

    // Use this for initialization
    void Start()
    {
        gerenciadorJogo = GameObject.Find("Gerenciador de  Jogo").GetComponent<GerenciadorPontosEVida>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Needs touchCountMax taps. The counter is reset so the points and the explosion happen
        // only once.
        if (touchCount >= touchCountMax)
        {        
          touchCount = 0;
          // Without a collider it can no longer be tapped or reach LimiteMorte, so a destroyed
          // asteroid never costs a life.
          Destroy(gameObject.collider);
          exSprite sprite = gameObject.GetComponent<exSprite>();
          sprite.spanim.Stop();
          sprite.spanim.Play("ExplosaoAsteroid");
         audio.Play();        
         gerenciadorJogo.pontos += pontos;

        }
    }

    /// <summary>
    /// TouchInput and OnMouseDown both add a tap, so on a device that sends both a single touch may
    /// count twice.
    /// </summary>
    public override void OnTouchDown()
    {
        touchCount += 1;
    }

    private void OnMouseDown()
    {
        touchCount += 1;
    }

    /// <summary>
    /// Called by an animation event at the end of the explosion animation.
    /// </summary>
    public void DeletarObjeto()
    {
        Destroy(gameObject);
    }

    /// <summary>
    /// An asteroid reaching LimiteMorte costs one life. The game ends only when lives reach exactly
    /// zero.
    /// </summary>
    private void OnTriggerEnter(Collider colInfo)
    {
        if (colInfo.gameObject.name == "LimiteMorte")
        {
            gerenciadorJogo.TirarVida();

            if (gerenciadorJogo.vidas == 0)
            {
                gerenciadorJogo.GameOver();
            }
            Destroy(gameObject);
        }
    }
    void OnEnable()
    {
        bool mute = System.Boolean.Parse(PlayerPrefs.GetString("soundMute"));
        audio.mute = mute;
    }


}

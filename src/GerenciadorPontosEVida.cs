using UnityEngine;

/* *************** GerenciadorPontosEVida *************
 * Classe que gerenciará a pontuação e as vidas do jogador
 * diminuindo o número de vidas caso algum meteoro ultrapasse o limite
 * de tela.
 */
public class GerenciadorPontosEVida : MonoBehaviour
{
	public int pontos;
	public int vidas;
	
	public GameObject vida1;
	public GameObject vida2;
	public GameObject vida3;
	
	public exSpriteFont textoScore; 
	public GameObject telaGameOver;
    public GameObject botaoPause;
	
	public int repeticaoWave;
    public bool repetirAsteroidGigante;
    public GameObject asteroidGigante;
    

	// Use this for initialization
	void Start ()
	{
		pontos = 0;
		vidas = 3;
        repeticaoWave = 0;
        // Applies the saved mute to every AudioSource present at Start. Sources created later must
        // read it themselves.
        bool mute = System.Boolean.Parse(PlayerPrefs.GetString("soundMute"));
        AudioSource[] audioSource = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        foreach(AudioSource audio in audioSource) 
        {
            audio.mute = mute;
        }
    }
	
	// Update is called once per frame
	void Update ()
	{
		textoScore.text = pontos.ToString();
		
	}
	
	// Tira vida e atualiza sprites de vida 
	public void TirarVida()
	{
		vidas -= 1;
		
		if (vidas == 2)
			Destroy(vida3);
		if (vidas == 1)
			Destroy(vida2);
		if (vidas == 0)
			Destroy(vida1);
	}

    public void GameOver()
    {
        // desativando a wave para nao gerar mais obstaculos
        Destroy(gameObject.GetComponent<AsteroidWave>());
        // Cleared before the asteroids are destroyed, so giant OnDestroy calls do not spawn new
        // ones.
        repetirAsteroidGigante = false;
        GameObject[] asteroidsAtivos = GameObject.FindGameObjectsWithTag("Asteroid");
        foreach (GameObject _asteroid in asteroidsAtivos)
        {
            Destroy(_asteroid);
        }
        botaoPause.active = false;
        textoScore.gameObject.active = false;
        GameObject go = Instantiate(telaGameOver) as GameObject;
        // The game-over screen reads the final score from this text, so the text is hidden, not
        // destroyed.
        go.GetComponent<GameOver>().textoScore = textoScore;
    }

    public void InstanciarAsteroidGigante()
    {
        Instantiate(asteroidGigante);
    }
}

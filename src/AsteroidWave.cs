using UnityEngine;

/**
 * Classe com valores base para a 'sorteada' na wave1 e wave2. 
 */

public class AsteroidWave : MonoBehaviour
{
    public GameObject asteroidPequeno; //Asteroid prefab que será spará gerado
    public GameObject asteroidMedio; //Asteroid prefab que será spará gerado
    public GameObject asteroidGrande; //Asteroid prefab que será spará gerado
    public GameObject asteroidGigante; //Asteroid prefab que será spará gerado

    public GameObject satelite; //Asteroid prefab que será spará gerado
    public GameObject astronauta; //Asteroid prefab que será spará gerado
    /**
	 * Qtd de asteroids por wave, vai aumentando a cada wave instanciada
	 * @type {int}
	 */
    protected int qtdPequeno = 0; //Numero de asteroids que será spawnados na wave

    protected int qtdMedio = 0; //Numero de asteroids que será spawnados na wave

    protected int qtdGrande = 0; //Numero de asteroids que será spawnados na wave

    protected int qtdGigante = 0; //Numero de asteroids que será spawnados na wave

    protected int qtdSatelite = 0; //Numero de asteroids que será spawnados na wave

    protected int qtdAstronauta = 0; //Numero de asteroids que será spawnados na wave

    protected float tempoTotalInicioWave = 0f; //Tempo total da wave
    /**
     * Point in world space where waves will be generate
     * @type {float}
     */
    protected float pontoMaximo; //Ponto no qual será gerado o asteroid

    protected float pontoMinimo; //Ponto no qual será gerado o asteroid

    /**
     * Time delay in waves
     * @type {float}
     */
    protected float novoTempoUpdate = 0f; //Tempo de atraso entre as waves

    protected float ultimoTempoUpdate = 0f; //Tempo de atraso entre as waves
    protected float waveDelay; //Atraso entre cada wave
    protected float minWaveDelay; //Menor tempo de instanciação
    protected float maxWaveDelay; //Maior tempo de instanciação

    /// <summary>
    /// Base for the wave spawners. It keeps the prefabs, the per-type counts and the timers that
    /// subclasses read in Update.
    /// </summary>
    protected virtual void Start()
    {
        novoTempoUpdate = 0f;
        ultimoTempoUpdate = 0f;
        // minWaveDelay and maxWaveDelay must be set before base Start runs, or both stay 0 and the
        // delay is 0.
        waveDelay = Random.Range(minWaveDelay, maxWaveDelay);
    }

    protected virtual void Update()
    {
        // novoTempoUpdate is the time since the last spawn check, while tempoTotalInicioWave keeps
        // growing for the whole wave.
        this.novoTempoUpdate += Time.deltaTime;
        this.tempoTotalInicioWave += Time.deltaTime;
    }

    /* Método que calcula a posição na qual os meteoros serão spawnados.
     * 
     * Precisei de ajuda para tentar acertar os valores pois os units na Unity3D
     * são diferentes, e 16 (auto criação) está relacionado ao pixelToUnit - que
     * eu não sei para que serve, talvez em futuras implementações para ter um
     * controle total da resolução.
     * 
     * (Windows SO) -> Width = 960f (1/2 - 480f)  Height = 640f (1/2 - 320f)
     */
    protected Vector3 CalcularPosicao(GameObject obj)
    {
        // The sprite's half width keeps a spawned object fully on screen; the bounds are found in
        // screen pixels and then converted to world x.
        pontoMinimo = obj.GetComponent<exSprite>().width / 2f;
        pontoMinimo = Camera.main.ScreenToWorldPoint(new Vector2(pontoMinimo, obj.transform.position.y)).x;

        // The right bound is the screen width minus the same half width. For example, a 64 px
        // sprite on a 960 px screen gives x from 32 to 928 px.
        pontoMaximo = Camera.main.pixelWidth - (obj.GetComponent<exSprite>().width / 2f);
        pontoMaximo = Camera.main.ScreenToWorldPoint(new Vector2(pontoMaximo, obj.transform.position.y)).x;

        // Gerando um ponto random dado os tamanhos máximos e mínimos
        float RandomX = Random.Range(pontoMinimo, pontoMaximo);

        return new Vector3(RandomX, obj.transform.position.y, obj.transform.position.z);
    }

    /// <summary>
    /// Copies only the prefabs and the elapsed time into the next wave. Counts and delays are left
    /// for that wave to set.
    /// </summary>
    protected void Copiar(AsteroidWave wave)
    {
        wave.asteroidPequeno = this.asteroidPequeno;
        wave.asteroidMedio = this.asteroidMedio;
        wave.asteroidGrande = this.asteroidGrande;
        wave.asteroidGigante = this.asteroidGigante;

        wave.satelite = this.satelite;
        wave.astronauta = this.astronauta;

        wave.tempoTotalInicioWave = this.tempoTotalInicioWave;
    }
}

/*
 * Explosion effect that follows the giant asteroid it was given and destroys itself once its audio
 * stops; DestruirMeteoro destroys that asteroid.
 */
using UnityEngine;

public class DestruirAsteroidGigante : MonoBehaviour
{
    public GameObject asteroidGigante;
	// Use this for initialization
	void Start ()
    {
	
	}

	// Update is called once per frame
	void Update ()
    {
        if (asteroidGigante != null)
        {
            transform.position = asteroidGigante.transform.position;
        }
        if (!audio.isPlaying)
        {
            Destroy(gameObject);
        }

    }

    void DestruirMeteoro()
    {
        Destroy(asteroidGigante);
    }

    void OnEnable()
    {
        // Boolean.Parse throws unless "soundMute" holds "True" or "False", the form MuteSound
        // writes.
        bool mute = System.Boolean.Parse(PlayerPrefs.GetString("soundMute"));
        audio.mute = mute;
    }
}

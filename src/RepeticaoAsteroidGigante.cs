/*
 * Spawns one copy of asteroidGigantePrefab when it starts; InstanciarGigante does nothing.
 */
using UnityEngine;

public class RepeticaoAsteroidGigante : MonoBehaviour
{
	public GameObject asteroidGigantePrefab;

	// Use this for initialization
	void Start ()
    {
        Instantiate(asteroidGigantePrefab);
	}

    public void InstanciarGigante()
    {

        
    }
}

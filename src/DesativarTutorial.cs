/*
 * Closes the tutorial: on touch or click it reactivates the icons and scene objects AtivarTutorial
 * stored in its two arrays, then plays "SairDaTela" on the tutorial's root; DestruirTutorial
 * destroys that root.
 */
using UnityEngine;

public class DesativarTutorial : TouchableObject
{
    public GameObject[] iconesDeTela;
    public GameObject[] objetosDeCena;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public override void OnTouchDown()
    {
        for (int i = 0; i < iconesDeTela.Length; i++)
        {
            if (iconesDeTela[i] != null)
            {
                iconesDeTela[i].active = true;
            }
        }

        for (int i = 0; i < objetosDeCena.Length; i++)
        {
            if (objetosDeCena[i] != null)
            {
                objetosDeCena[i].active = true;
            }
        }
        // Played on the root so the whole spawned tutorial leaves, not just this button.
        transform.root.animation.Play("SairDaTela");

}

    void DestruirTutorial()
    {
        Destroy(transform.root.gameObject);
    }

    void OnMouseDown()
    {
        OnTouchDown();
    }
}

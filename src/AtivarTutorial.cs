/*
 * On touch or click, spawns a tutorial menu, hides the screen icons and every object tagged
 * "Asteroid", then hands both lists to the DesativarTutorial found in the scene so it can turn
 * them back on later.
 */
using UnityEngine;

public class AtivarTutorial : TouchableObject
{
    public GameObject menuTutorial;
    public GameObject[] iconesDeTela;
    private GameObject[] objetosDeCena;
	// Use this for initialization
	void Start () 
    {
	}
	

	void Update ()
    {

	}

    public override void OnTouchDown()
    {

        GameObject go = Instantiate(menuTutorial) as GameObject;

        go.animation.Play("EntrarNaTela");
        for (int i = 0; i < iconesDeTela.Length; i++)
        {
            if (iconesDeTela[i] != null)
            {
                iconesDeTela[i].active = false;
            }
        }

        // Only objects active at this moment are found, and those are the ones kept for
        // reactivation.
        objetosDeCena = GameObject.FindGameObjectsWithTag("Asteroid");

        for (int i = 0; i < objetosDeCena.Length; i++)
        {
            if (objetosDeCena[i] != null)
            {
                objetosDeCena[i].active = false;
            }
        }

        // A DesativarTutorial must exist once the tutorial copy is spawned; if none is found,
        // _desAux is null and the next assignments throw.
        DesativarTutorial _desAux = FindObjectOfType(typeof(DesativarTutorial)) as DesativarTutorial;
        _desAux.iconesDeTela = iconesDeTela;
        _desAux.objetosDeCena = objetosDeCena;
    }

    void OnMouseDown()
    {
        OnTouchDown();
    }
}

/*
 * A touch or click on this menu item plays the sprite's "Selecionado" animation;
 * CreditosSelecionado then plays "SairDaTela" on each listed object and "EntrarNaTela" on the
 * credits menu.
 */
using UnityEngine;

public class AtivarCreditos : TouchableObject
{
    public GameObject[] objetosParaSair;
    public GameObject menuCreditos;
	// Use this for initialization
	void Start () 
    {
	    
	}	
	// Update is called once per frame
	void Update () {
	
	}

    public override void OnTouchDown()
    {
        sprite.spanim.Play("Selecionado");
    }

    void OnMouseDown()
    {
        OnTouchDown();
    }

    void CreditosSelecionado()
    {
        for (int i = 0; i < objetosParaSair.Length; i++)
        {
            objetosParaSair[i].animation.Play("SairDaTela");
        }
        menuCreditos.animation.Play("EntrarNaTela");

    }
}

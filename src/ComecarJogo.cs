/*
 * Touching or clicking plays "Selecionado"; CarregarJogo, fired from that animation, then loads
 * the "Jogo" scene.
 */
using UnityEngine;

public class ComecarJogo : TouchableObject
{
    public override void OnTouchDown()
    {
        sprite.spanim.Play("Selecionado");
    }

    void OnMouseDown()
    {
        sprite.spanim.Play("Selecionado");
    }

    void CarregarJogo() // colocado para executar junto na animação.
    {
        Application.LoadLevel("Jogo");
    }
}

using UnityEngine;

public class AtivarMenuScore : TouchableObject {

    public Animation[] objetosParaSairDaTela;
    public Animation[] objetosParaEntrarNaTela;

    public override void OnTouchDown()
    {
        sprite.spanim.Play("Selecionado");
    }

    void OnMouseDown()
    {
        sprite.spanim.Play("Selecionado");
    }

    /// <summary>
    /// Called by an animation event at the end of the "Selecionado" animation.
    /// </summary>
    public void AtivarMenuScores()
    {
        foreach (Animation animation in objetosParaSairDaTela)
        {
            animation.Play("SairDaTela");
        }

        foreach (Animation animation in objetosParaEntrarNaTela)
        {
            animation.Play("EntrarNaTela");
        }
    }
}

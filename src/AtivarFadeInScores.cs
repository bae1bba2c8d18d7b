using UnityEngine;

public class AtivarFadeInScores : MonoBehaviour
{
    public Animation[] objetosParaFadeIn;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Called by an animation event of the scores screen's "EntrarNaTela".
    /// </summary>
    void AtivarFadeIn()
    {
        foreach (Animation a in objetosParaFadeIn)
        {
            a.Play("FadeInScore");
        }
    }
}

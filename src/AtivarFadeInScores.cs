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
    /// Probably an animation event, since nothing shown calls it.
    /// </summary>
    void AtivarFadeIn()
    {
        foreach (Animation a in objetosParaFadeIn)
        {
            a.Play("FadeInScore");
        }
    }
}

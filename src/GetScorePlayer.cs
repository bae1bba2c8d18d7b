/*
 * Binds a sprite-font label to a stored integer score under "score" plus the Player value, seeded
 * to 0 on first run, shown as text and reloaded on enable; SalvarScore writes the label back.
 */
using UnityEngine;

public class GetScorePlayer : MonoBehaviour {
	
	public const string prefixoChave = "score";

    private exSpriteFont thisSpriteFont;
	
	public Player player;
	// Use this for initialization
	void Awake () 
	{	
		
		thisSpriteFont = gameObject.GetComponent<exSpriteFont>();
		
		if (!PlayerPrefs.HasKey(prefixoChave + player.ToString()))
		{
			PlayerPrefs.SetInt(prefixoChave + player.ToString(), 0); 
			PlayerPrefs.Save();
		}
		
		thisSpriteFont.text = PlayerPrefs.GetInt(prefixoChave + player.ToString()).ToString();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    void OnEnable()
    {
        thisSpriteFont.text = PlayerPrefs.GetInt(prefixoChave + player.ToString()).ToString();
    }

    public void SalvarScore()
    {
        // Parses the label text, so it must hold an integer; GameOver writes scores with ToString
        // before calling this.
        PlayerPrefs.SetInt(prefixoChave + player.ToString(), System.Int32.Parse(thisSpriteFont.text));
        PlayerPrefs.Save();
    }
}

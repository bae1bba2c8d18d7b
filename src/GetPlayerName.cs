/*
 * Binds a sprite-font label to a stored player name under "namer" plus the Player value, seeding a
 * default on first run and reloading on enable; SalvarPlayer writes the label's current text back.
 */
using UnityEngine;

public class GetPlayerName : MonoBehaviour {
	
	private const string prefixoChave = "namer";
	
	private exSpriteFont thisSpriteFont;
	
	public Player player;
	// Use this for initialization
	void Awake () 
	{	
		
		thisSpriteFont = gameObject.GetComponent<exSpriteFont>();
		
		if (!PlayerPrefs.HasKey(prefixoChave + player.ToString()))
		{
			// The default is "Player" followed by the last character of the Player value's name.
			PlayerPrefs.SetString(prefixoChave + player.ToString(), "Player" + player.ToString().Substring(player.ToString().Length - 1)); 
			PlayerPrefs.Save();
		}
		
		thisSpriteFont.text = PlayerPrefs.GetString(prefixoChave + player.ToString());
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    void OnEnable()
    {
        thisSpriteFont.text = PlayerPrefs.GetString(prefixoChave + player.ToString());
    }

    public void SalvarPlayer()
    {
        PlayerPrefs.SetString(prefixoChave + player.ToString(), thisSpriteFont.text);
        PlayerPrefs.Save();
    }
}

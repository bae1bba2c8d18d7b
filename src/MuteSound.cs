/*
 * Sound toggle: loads the saved mute state, off by default, applies it to every AudioSource in the
 * scene and swaps the button sprite; each touch or click flips the state and repeats both steps.
 */
using UnityEngine;

public class MuteSound : TouchableObject
{
	private bool mute;
	public Texture2D somDesligado;
	public Texture2D somLigado;
	// Use this for initialization
	void Start () {
            
	if (PlayerPrefs.HasKey("soundMute"))
    {
        mute = System.Boolean.Parse(PlayerPrefs.GetString("soundMute"));
    }
    else
    {
        mute = false;
    }




    MudarStatusSom();
		MudarSpriteSom();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public override void OnTouchDown()
	{
		if(!mute)
		{
			mute = true;
			MudarStatusSom();
			MudarSpriteSom();
		}
		else
		{
			mute = false;
			MudarStatusSom();
			MudarSpriteSom();
		}
	}
	
	void OnMouseDown()
	{
		OnTouchDown();
	}

	void MudarStatusSom()
	{
		// Only sources existing now are muted; objects created later read "soundMute" themselves
		// when enabled or started.
		AudioSource[] audioSource = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		
		foreach(AudioSource audio in audioSource) 
		{
			audio.mute = mute;
		}

		// Stored as "True" or "False" so the Boolean.Parse calls elsewhere can read it; no
		// PlayerPrefs.Save is called here.
		PlayerPrefs.SetString("soundMute", mute.ToString());
	}
	
	void MudarSpriteSom()
	{
		if(mute)
		{
			sprite.SetSprite(sprite.atlas, sprite.atlas.GetIndexByName(somDesligado.name), false);
		}
		else
		{
			sprite.SetSprite(sprite.atlas, sprite.atlas.GetIndexByName(somLigado.name), false);
		}
	}
}

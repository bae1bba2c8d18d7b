using UnityEngine;

public class SplashScreen : MonoBehaviour
{
   private bool carregando;

   void Start()
   {
      // Before the menu first saves "soundMute" (the first launch), the sound is on, as in the menu.
      audio.mute = PlayerPrefs.HasKey( "soundMute" ) && bool.Parse( PlayerPrefs.GetString( "soundMute" ) );
   }

   void Update()
   {
      // This uses time since launch, not time since this scene began.
      if( Time.time > 4 && !carregando )
      {
         // The load takes several frames, so it is asked for once.
         carregando = true;
         Application.LoadLevelAsync( "Menu" );
      }
   }
}

using UnityEngine;

public class SplashScreen : MonoBehaviour
{
   void Start()
   {
      // The "soundMute" preference must hold "True" or "False", because bool.Parse throws on any
      // other value.
      audio.mute = bool.Parse( PlayerPrefs.GetString( "soundMute" ) );
   }

   void Update()
   {
      // This uses time since launch, not time since this scene began.
      if( Time.time > 4 )
      {
         Application.LoadLevelAsync( "Menu" );
      }
   }
}

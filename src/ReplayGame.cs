/*
 * ReplayLevel reloads the current scene by its index; a touch or mouse press only plays the
 * "Selecionado" animation.
 */
using UnityEngine;

public class ReplayGame : TouchableObject
{  
   public void ReplayLevel()
   {
            Application.LoadLevel(Application.loadedLevel);
   }

   public override void OnTouchDown()
   {
      sprite.spanim.Play( "Selecionado" );
   }

   void OnMouseDown()
   {
      sprite.spanim.Play( "Selecionado" );
   }
}

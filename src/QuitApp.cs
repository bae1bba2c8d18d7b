/*
 * A touch or mouse press plays "Selecionado" and FecharAplicacao closes the application; Update
 * sets scapeButtonPressed on the first Escape press.
 */
using UnityEngine;

public class QuitApp : TouchableObject
{
   private bool scapeButtonPressed;
   public GUISkin boxStyle;

   void Start()
   {
   }

   void Update()
   {
      // The flag is never cleared in this class, so later Escape presses change nothing.
      if( Input.GetKeyDown( KeyCode.Escape ) && !scapeButtonPressed ) 
      {         
         scapeButtonPressed = true;
      }
   }

   public void FecharAplicacao()
   {
            Application.Quit();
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

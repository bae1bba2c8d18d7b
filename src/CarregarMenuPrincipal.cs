/*
 * A touch or mouse press only plays the "Selecionado" animation; the "Menu" scene is loaded
 * separately, through CarregarMenu.
 */
using UnityEngine;

public class CarregarMenuPrincipal : TouchableObject
{
   public override void OnTouchDown()
   {
      sprite.spanim.Play( "Selecionado" );
   }

   public void CarregarMenu()
   {
            Application.LoadLevel("Menu");
   }

   void OnMouseDown()
   {
      sprite.spanim.Play( "Selecionado" );
   }
}

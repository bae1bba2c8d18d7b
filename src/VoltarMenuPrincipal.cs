/*
 * Pressing the button plays "Selecionado" when the sprite has a sprite animation, and otherwise
 * runs RetornarMenu at once, which plays "SairDaTela", "EntrarNaTela" and "FadeOutScore" on the
 * three Animation lists.
 */
using UnityEngine;

public class VoltarMenuPrincipal : TouchableObject
{
   public Animation[] objetosParaSairDaTela;
   public Animation[] objetosParaEntrarNaTela;
   public Animation[] objetosFadeOut;

   public override void OnTouchDown()
   {
      if( sprite.spanim != null )
      {
         sprite.spanim.Play( "Selecionado" );
      }
      else
      {
         RetornarMenu();
      }
   }

   void OnMouseDown()
   {
      // Mouse input goes through the same branch as touch.
      OnTouchDown();
   }

   public void RetornarMenu()
   {
      foreach( Animation obj in objetosParaSairDaTela )
      {
         obj.Play( "SairDaTela" );
      }

      foreach( Animation obj in objetosParaEntrarNaTela )
      {
         obj.Play( "EntrarNaTela" );
      }

      foreach( Animation obj in objetosFadeOut )
      {
         obj.Play( "FadeOutScore" );
      }
   }

}

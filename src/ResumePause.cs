/*
 * Holds the objects PausarJogo switched off; ResumeGame switches them back on and destroys
 * menuPause, while a touch or mouse press plays "Selecionado".
 */
using UnityEngine;

public class ResumePause : TouchableObject
{
   public GameObject menuPause;
   public GameObject[] objetosParaAtivar;
   public GameObject[] asteroidParaAtivar;

   void Start()
   {
   }

   public override void OnTouchDown()
   {
      sprite.spanim.Play( "Selecionado" );
   }

   void OnMouseDown()
   {
      sprite.spanim.Play( "Selecionado" );
   }

   public void ResumeGame()
   {
      // Both arrays are filled by PausarJogo when it pauses, so this restores what that pause
      // turned off.
      foreach( GameObject obj in asteroidParaAtivar )
      {
         obj.active = true;
      }

      foreach( GameObject obj in objetosParaAtivar )
      {
         if( obj != null )
            obj.active = true;
      }

      Destroy( menuPause );
   }
}

/*
 * Pauses play: the touch and mouse handlers each deactivate every active "Asteroid"-tagged object
 * and the listed objects, create the pause menu, then pass both lists to the ResumePause on
 * "btnResume" so that its ResumeGame can switch the same objects back on.
 */
using UnityEngine;

public class PausarJogo : TouchableObject
{
   public GameObject menuPause;
   public GameObject[] objetosParaDesativar;

   public override void OnTouchDown()
   {
      // The search must come before deactivation, since FindGameObjectsWithTag returns only active
      // objects; this array is then the only record of which asteroids to restore.
      GameObject[] asteroidsParaAtivar = GameObject.FindGameObjectsWithTag( "Asteroid" );

      foreach( GameObject obj in asteroidsParaAtivar )
      {
         obj.active = false;
      }

      Instantiate( menuPause );

      foreach( GameObject obj in objetosParaDesativar )
      {
         if( obj != null )
            obj.active = false;
      }

      // Runs after Instantiate, so a "btnResume" that comes with the new menu is already active
      // and can be found.
      GameObject btnResumePause = GameObject.Find( "btnResume" );
      ResumePause resumePause = btnResumePause.GetComponent<ResumePause>();

      resumePause.asteroidParaAtivar = asteroidsParaAtivar;
      resumePause.objetosParaAtivar = objetosParaDesativar;
   }

   /// <summary>
   /// Same steps as OnTouchDown, for mouse input.
   /// </summary>
   void OnMouseDown()
   {
      GameObject[] asteroidsParaAtivar = GameObject.FindGameObjectsWithTag( "Asteroid" );

      foreach( GameObject obj in asteroidsParaAtivar )
      {
         obj.active = false;
      }

      Instantiate( menuPause );

      foreach( GameObject obj in objetosParaDesativar )
      {
         if( obj != null )
            obj.active = false;
      }

      GameObject btnResumePause = GameObject.Find( "btnResume" );
      ResumePause resumePause = btnResumePause.GetComponent<ResumePause>();

      resumePause.asteroidParaAtivar = asteroidsParaAtivar;
      resumePause.objetosParaAtivar = objetosParaDesativar;
   }
}

/*
 * Looks up the object named "IconeTutorial" once at Start and destroys it when the object carrying
 * this component is destroyed.
 */
using UnityEngine;

public class DestruirIconeTutorial : MonoBehaviour
{
   private GameObject iconeTutorial;

   void Start()
   {
      iconeTutorial = GameObject.Find( "IconeTutorial" );
   }

   void Update()
   {
   }

   void OnDestroy()
   {
      Destroy( iconeTutorial );
   }
}

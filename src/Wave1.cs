/*
 * Tutorial wave: on successive delay ticks it spawns one small, one medium and one large asteroid,
 * the large one carrying DestruirIconeTutorial so the tutorial icon is destroyed along with it,
 * and on the fourth tick it hands over to Wave2.
 */
using UnityEngine;

public class Wave1 : AsteroidWave
{
   int i;

   protected override void Start()
   {
      base.Start();

      waveDelay = 4;
      ultimoTempoUpdate = 0;
      novoTempoUpdate = 5.0f;
   }

   protected override void Update()
   {
      base.Update();

      if( novoTempoUpdate - ultimoTempoUpdate > waveDelay )
      {
         if( i == 0 )
         {
            Instantiate( asteroidPequeno );
         }

         else if( i == 1 )
         {
            Instantiate( asteroidMedio );
         }

         else if( i == 2 )
         {
            GameObject asteroidGg = Instantiate( asteroidGrande ) as GameObject;
            asteroidGg.AddComponent<DestruirIconeTutorial>();
         }

         else
         {
            // Wave2 is added and passed to Copiar before this component is destroyed; the two
            // lines after still run, since Destroy is deferred until after the current Update
            // loop.
            Copiar( this.gameObject.AddComponent<Wave2>() );
            Destroy( this );
         }

         ultimoTempoUpdate = novoTempoUpdate;
         i++;
      }
   }
}

/*
 * Bag wave of 6 small, 6 large, 9 medium, 2 satellites and 1 astronaut, 24 spawns: each tick draws
 * a list entry other than the previous index, spawns it at CalcularPosicao, counts it down,
 * removes it at zero and draws a delay from 0.4 to 1.0; after the list empties and a last delay
 * passes, Wave18 takes over.
 */
using UnityEngine;
using System.Collections;

public class Wave17 : AsteroidWave
{  
   int indexAsteroid;
   ArrayList asteroids;
   /// <summary>
   /// Index 1 of this list is asteroidPequeno, so small asteroids are skipped on the first pick.
   /// </summary>
   int indexAntigo = 1;

   protected override void Start()
   {
      base.Start();
      minWaveDelay = 0.4f;
      maxWaveDelay = 1.0f;
      qtdPequeno = 6;
      qtdGrande = 6;
      qtdMedio = 9;
      qtdSatelite = 2;
      qtdAstronauta = 1;

      asteroids = new ArrayList();
      asteroids.Add( asteroidMedio );
      asteroids.Add( asteroidPequeno );
      asteroids.Add( satelite );
      asteroids.Add( astronauta );
      asteroids.Add( asteroidGrande );
   }

   protected override void Update()
   {
      base.Update();

      if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count > 0 )
      {
         // The int overload excludes its maximum, so the pick runs from 0 to Count - 1.
         indexAsteroid = Random.Range( 0, asteroids.Count );

         // Only rerolls while two or more entries remain; a lone last entry may repeat.
         while( indexAntigo == indexAsteroid && asteroids.Count > 1 )
         {
            indexAsteroid = Random.Range( 0, asteroids.Count );
         }

         GameObject obj = asteroids[ indexAsteroid ] as GameObject;

         if( obj.name == asteroidPequeno.name )
         {
            Instantiate( asteroidPequeno, CalcularPosicao( asteroidPequeno ), Quaternion.identity );
            qtdPequeno--;

            if( qtdPequeno == 0 )
            {
               asteroids.RemoveAt( indexAsteroid );
            }
         }

         else if( obj.name == satelite.name )
         {
            Instantiate( satelite, CalcularPosicao( satelite ), Quaternion.identity );
            qtdSatelite--;

            if( qtdSatelite == 0 )
            {
               asteroids.RemoveAt( indexAsteroid );
            }
         }

         else if( obj.name == asteroidGrande.name )
         {
            Instantiate( asteroidGrande, CalcularPosicao( asteroidGrande ), Quaternion.identity );
            qtdGrande--;

            if( qtdGrande == 0 )
            {
               asteroids.RemoveAt( indexAsteroid );
            }
         }

         else if( obj.name == asteroidMedio.name )
         {
            Instantiate( asteroidMedio, CalcularPosicao( asteroidMedio ), Quaternion.identity );
            qtdMedio--;

            if( qtdMedio == 0 )
            {
               // Removing asteroidMedio from index 0 moves every other entry down one, so small
               // becomes index 0 and index 1 then names the satellite.
               asteroids.RemoveAt( indexAsteroid );
            }
         }

         else if( obj.name == astronauta.name )
         {
            Instantiate( astronauta, CalcularPosicao( astronauta ), Quaternion.identity );
            qtdAstronauta--;

            if( qtdAstronauta == 0 )
            {
               asteroids.RemoveAt( indexAsteroid );
            }
         }

         // Both bounds can be returned, so each gap is from 0.4 to 1.0.
         waveDelay = Random.Range( minWaveDelay, maxWaveDelay );
         ultimoTempoUpdate = novoTempoUpdate;
         indexAntigo = indexAsteroid;
      }

      else if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count == 0 )
      {
         // Reached once all 24 spawns are done and the last delay has passed.
         Copiar( this.gameObject.AddComponent<Wave18>() );
         Destroy( this );
      }
   }
}

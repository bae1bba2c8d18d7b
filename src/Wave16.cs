/*
 * Bag wave of 8 small, 4 large, 6 medium, 2 satellites and 1 astronaut, 21 spawns: each tick draws
 * a list entry other than the previous index, spawns that prefab at CalcularPosicao, counts it
 * down, removes it at zero and draws a delay from 0.4 to 1.0; once the list is empty and the delay
 * passes, Wave17 takes over.
 */
using UnityEngine;
using System.Collections;

public class Wave16 : AsteroidWave
{  
   int indexAsteroid;
   ArrayList asteroids;
   /// <summary>
   /// The list begins with asteroidMedio, so index 1 here is asteroidPequeno, which the first pick
   /// skips.
   /// </summary>
   int indexAntigo = 1;

   protected override void Start()
   {
      base.Start();
      minWaveDelay = 0.4f;
      maxWaveDelay = 1.0f;
      qtdPequeno = 8;
      qtdGrande = 4;
      qtdMedio = 6;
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
         indexAsteroid = Random.Range( 0, asteroids.Count );

         // Stops rerolling once a single entry remains, so if only small asteroids are left they
         // spawn back to back.
         while( indexAntigo == indexAsteroid && asteroids.Count > 1 )
         {
            indexAsteroid = Random.Range( 0, asteroids.Count );
         }

         GameObject obj = asteroids[ indexAsteroid ] as GameObject;

         // A branch is chosen by comparing the drawn object's name with each prefab field's name.
         if( obj.name == asteroidPequeno.name )
         {
            Instantiate( asteroidPequeno, CalcularPosicao( asteroidPequeno ), Quaternion.identity );
            qtdPequeno--;

            if( qtdPequeno == 0 )
            {
               // Removal shifts later entries down one, so the stored previous index may then name
               // a different prefab: if small at 1 runs out, the list becomes medium, satellite,
               // astronaut, large, and index 1 now bars the satellite.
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

         waveDelay = Random.Range( minWaveDelay, maxWaveDelay );
         ultimoTempoUpdate = novoTempoUpdate;
         indexAntigo = indexAsteroid;
      }

      else if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count == 0 )
      {
         Copiar( this.gameObject.AddComponent<Wave17>() );
         Destroy( this );
      }
   }
}

/*
 * Bag wave of 10 small, 5 medium, 1 satellite, 4 large and 1 astronaut, 21 spawns in all: each
 * tick picks a random list entry other than the previous index, spawns it at CalcularPosicao,
 * decrements its count and removes it at zero, then draws a new delay from 0.8 to 1.0. An empty
 * list plus an elapsed delay hands over to Wave13.
 */
using UnityEngine;
using System.Collections;

public class Wave12 : AsteroidWave
{  
   int indexAsteroid;
   ArrayList asteroids;
   /// <summary>
   /// The first pick cannot be index 1, asteroidMedio, while more than one entry remains.
   /// </summary>
   int indexAntigo = 1;

   protected override void Start()
   {
      base.Start();
      minWaveDelay = 0.8f;
      maxWaveDelay = 1.0f;
      qtdPequeno = 10;
      qtdMedio = 5;
      qtdGrande = 4;
      qtdSatelite = 1;
      qtdAstronauta = 1;

      asteroids = new ArrayList();
      asteroids.Add( asteroidPequeno );
      asteroids.Add( asteroidMedio );
      asteroids.Add( satelite );
      asteroids.Add( asteroidGrande );
      asteroids.Add( astronauta );
   }

   protected override void Update()
   {
      base.Update();

      if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count > 0 )
      {
         indexAsteroid = Random.Range( 0, asteroids.Count );

         // Rerolls until the index differs from the last one; if only small asteroids are left,
         // Count is 1 and they come back to back.
         while( indexAntigo == indexAsteroid && asteroids.Count > 1 )
         {
            indexAsteroid = Random.Range( 0, asteroids.Count );
         }

         // The branch is chosen by comparing this object's name with each prefab field's name.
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

         else if( obj.name == asteroidMedio.name )
         {
            Instantiate( asteroidMedio, CalcularPosicao( asteroidMedio ), Quaternion.identity );
            qtdMedio--;

            if( qtdMedio == 0 )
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

         else if( obj.name == astronauta.name )
         {
            Instantiate( astronauta, CalcularPosicao( astronauta ), Quaternion.identity );
            qtdAstronauta--;

            if( qtdAstronauta == 0 )
            {
               asteroids.RemoveAt( indexAsteroid );
            }
         }

         // The float overload can return either bound, so each gap lies from 0.8 to 1.0 inclusive.
         waveDelay = Random.Range( minWaveDelay, maxWaveDelay );
         ultimoTempoUpdate = novoTempoUpdate;
         indexAntigo = indexAsteroid;
      }

      else if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count == 0 )
      {
         // Reached only after the last entry was removed and one more delay has passed.
         Copiar( this.gameObject.AddComponent<Wave13>() );
         Destroy( this );
      }
   }
}

using UnityEngine;
using System.Collections;

/// <summary>
/// Spawns a bag of five prefabs, one of each, in random order: each tick picks an entry other than
/// the last index, spawns it at CalcularPosicao, counts it down, drops it from the list at zero and
/// draws a new delay between minWaveDelay and maxWaveDelay. Once the list is empty and the delay
/// has passed, it hands over to Wave12.
/// </summary>
public class Wave11 : AsteroidWave
{  
   int indexAsteroid;
   ArrayList asteroids;
   /// <summary>
   /// Starting at 1 bars index 1, asteroidMedio, from the first pick whenever more than one entry
   /// is left.
   /// </summary>
   int indexAntigo = 1;

   protected override void Start()
   {
      base.Start();
      minWaveDelay = 0.8f;
      maxWaveDelay = 1.0f;
      qtdPequeno = 1;
      qtdMedio = 1;
      qtdGrande = 1;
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
         // The int overload excludes its maximum, so the index runs from 0 to Count - 1.
         indexAsteroid = Random.Range( 0, asteroids.Count );

         // With one entry left the loop is skipped and a repeat is allowed. After a removal the
         // indices shift: if asteroidMedio at 1 runs out, the list becomes small, satellite,
         // large, astronaut, and the old index 1 now bars the satellite.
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
               // The index is still valid here because the list has not changed since the pick.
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

         waveDelay = Random.Range( minWaveDelay, maxWaveDelay );
         ultimoTempoUpdate = novoTempoUpdate;
         indexAntigo = indexAsteroid;
      }

      else if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count == 0 )
      {
         Copiar( this.gameObject.AddComponent<Wave12>() );
         Destroy( this );
      }
   }
}

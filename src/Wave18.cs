/*
 * Bag wave of 13 small, 5 large, 4 medium and 1 astronaut, 23 spawns, with no satellite: each tick
 * draws a list entry other than the previous index, spawns it at CalcularPosicao, counts it down,
 * removes it at zero and draws a delay from 0.4 to 0.6; an empty list and an elapsed delay hand
 * over to Wave19.
 */
using UnityEngine;
using System.Collections;

public class Wave18 : AsteroidWave
{  
   int indexAsteroid;
   ArrayList asteroids;
   /// <summary>
   /// Index 1 is asteroidPequeno here, so the first pick is medium, astronaut or large.
   /// </summary>
   int indexAntigo = 1;

   protected override void Start()
   {
      base.Start();
      minWaveDelay = 0.4f;
      maxWaveDelay = 0.6f;
      qtdPequeno = 13;
      qtdGrande = 5;
      qtdMedio = 4;
      // qtdSatelite is not set because the satellite is not in the list.
      qtdAstronauta = 1;

      asteroids = new ArrayList();
      asteroids.Add( asteroidMedio );
      asteroids.Add( asteroidPequeno );
      asteroids.Add( astronauta );
      asteroids.Add( asteroidGrande );
   }

   protected override void Update()
   {
      base.Update();

      if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count > 0 )
      {
         indexAsteroid = Random.Range( 0, asteroids.Count );

         // Rerolls while the index matches the last one and more than one entry is left.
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
               // The astronaut has one spawn, so it leaves index 2 at once and the large asteroid
               // moves from 3 to 2.
               asteroids.RemoveAt( indexAsteroid );
            }
         }

         // The narrowest range of these waves: each gap is from 0.4 to 0.6.
         waveDelay = Random.Range( minWaveDelay, maxWaveDelay );
         ultimoTempoUpdate = novoTempoUpdate;
         indexAntigo = indexAsteroid;
      }

      else if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count == 0 )
      {
         Copiar( this.gameObject.AddComponent<Wave19>() );
         Destroy( this );
      }
   }
}

/*
 * Bag wave of 10 small asteroids, 2 satellites and 8 large ones, 20 spawns: each tick draws a list
 * entry other than the previous index, spawns it at CalcularPosicao, counts it down, drops it at
 * zero and picks a new delay from 0.8 to 1.0; with the list empty and the delay elapsed it hands
 * over to Wave14.
 */
using UnityEngine;
using System.Collections;

public class Wave13 : AsteroidWave
{
   int indexAsteroid;
   ArrayList asteroids;
   /// <summary>
   /// Index 1 is the satellite in this list, so the first pick is a small or a large asteroid.
   /// </summary>
   int indexAntigo = 1;

   protected override void Start()
   {
      base.Start();
      minWaveDelay = 0.8f;
      maxWaveDelay = 1.0f;
      qtdPequeno = 10;
      // qtdMedio and qtdAstronauta are not set, since neither prefab is in the list.
      qtdGrande = 8;
      qtdSatelite = 2;

      asteroids = new ArrayList();
      asteroids.Add( asteroidPequeno );
      asteroids.Add( satelite );
      asteroids.Add( asteroidGrande );
   }

   protected override void Update()
   {
      base.Update();

      if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count > 0 )
      {
         indexAsteroid = Random.Range( 0, asteroids.Count );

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
               // Removing the satellite from index 1 shifts the large asteroid down to index 1.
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

         waveDelay = Random.Range( minWaveDelay, maxWaveDelay );
         ultimoTempoUpdate = novoTempoUpdate;
         indexAntigo = indexAsteroid;
      }

      else if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && asteroids.Count == 0 )
      {
         Copiar( this.gameObject.AddComponent<Wave14>() );
         Destroy( this );
      }
   }
}

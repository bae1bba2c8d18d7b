/*
 * Open-ended wave: each time the gap passes waveDelay it rolls 0 to 30 to choose what to spawn,
 * then draws a new delay from 0.4 to 0.8; once tempoTotalInicioWave exceeds 540 it hands over to
 * Wave15.
 */
using UnityEngine;

public class Wave14 : AsteroidWave
{
   protected override void Start()
   {
      // Set before base.Start, unlike the other waves, so these values are already in place when
      // base.Start runs.
      minWaveDelay = 0.4f;
      maxWaveDelay = 0.8f;
      novoTempoUpdate = 5;

      base.Start();
   }

   protected override void Update()
   {
      base.Update();

      if( novoTempoUpdate - ultimoTempoUpdate > waveDelay )
      {
         // The int overload excludes 31, giving 31 outcomes: 24 small, 3 medium, 2 large, 1
         // satellite, 1 astronaut; a roll of 27 spawns a large asteroid.
         int numSorteado = Random.Range( 0, 31 );

         if( numSorteado <= 23 )
         {
            Instantiate( asteroidPequeno, CalcularPosicao( asteroidPequeno ), Quaternion.identity );
         }

         else if( numSorteado >= 24 && numSorteado <= 26 )
         {
            Instantiate( asteroidMedio, CalcularPosicao( asteroidMedio ), Quaternion.identity );
         }

         else if( numSorteado == 27 || numSorteado == 28 )
         {
            Instantiate( asteroidGrande, CalcularPosicao( asteroidGrande ), Quaternion.identity );
         }

         else if( numSorteado == 29 )
         {
            Instantiate( satelite, CalcularPosicao( satelite ), Quaternion.identity );
         }

         else if( numSorteado == 30 )
         {
            Instantiate( astronauta, CalcularPosicao( astronauta ), Quaternion.identity );
         }

         ultimoTempoUpdate = novoTempoUpdate;
         waveDelay = Random.Range( minWaveDelay, maxWaveDelay );
      }

      // This check does not wait for a spawn tick.
      if( tempoTotalInicioWave > 540f )
      {
         Copiar( this.gameObject.AddComponent<Wave15>() );
         Destroy( this );
      }

      print( tempoTotalInicioWave );
   }
}

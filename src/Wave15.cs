/*
 * Spawns 20 large asteroids at CalcularPosicao, each with SortearComportamentoAsteroid removed and
 * Simples added at velocidadeDescida -25, one per tick of a delay of 1; after the twentieth it
 * waits out a delay over 10, then hands over to Wave16.
 */
using UnityEngine;

public class Wave15 : AsteroidWave
{
   int i;

   protected override void Start()
   {
      base.Start();

      minWaveDelay = 0.8f;
      maxWaveDelay = 1.4f;
      waveDelay = 1;
   }

   protected override void Update()
   {
      base.Update();

      if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && i < 20 )
      {
         GameObject astLoucoGd = Instantiate( asteroidGrande, CalcularPosicao( asteroidGrande ), Quaternion.identity ) as GameObject;
         Destroy( astLoucoGd.GetComponent<SortearComportamentoAsteroid>() );
         astLoucoGd.AddComponent<Simples>().velocidadeDescida = -25;

         i++;
         ultimoTempoUpdate = novoTempoUpdate;
      }

      else if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && i >= 20 )
      {
         Copiar( this.gameObject.AddComponent<Wave16>() );
         Destroy( this );
      }

      if( i >= 20 )
      {
         waveDelay = 10;
      }
   }
}

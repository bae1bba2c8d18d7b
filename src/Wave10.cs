/*
 * Spawns 30 medium asteroids at CalcularPosicao, each stripped of SortearComportamentoAsteroid and
 * given Simples with velocidadeDescida -40, one per tick of waveDelay; after the thirtieth it
 * waits for a gap over 10 and then hands over to Wave11.
 */
using UnityEngine;

public class Wave10 : AsteroidWave
{
   int i;

   protected override void Start()
   {
      base.Start();

      minWaveDelay = 0.6f;
      maxWaveDelay = 1.2f;
      waveDelay = 0.5f;
   }

   protected override void Update()
   {
      base.Update();

      if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && i < 30 )
      {
         GameObject astLoucoMd = Instantiate( asteroidMedio, CalcularPosicao( asteroidMedio ), Quaternion.identity ) as GameObject;
         Destroy( astLoucoMd.GetComponent<SortearComportamentoAsteroid>() );
         astLoucoMd.AddComponent<Simples>().velocidadeDescida = -40;

         i++;
         ultimoTempoUpdate = novoTempoUpdate;
      }

      else if( novoTempoUpdate - ultimoTempoUpdate > waveDelay && i >= 30 )
      {
         Copiar( this.gameObject.AddComponent<Wave11>() );
         Destroy( this );
      }

      if( i >= 30 )
      {
         // Raised only after the last spawn has set ultimoTempoUpdate, so the handoff branch needs
         // a gap over 10 rather than 0.5.
         waveDelay = 10;
      }
   }
}

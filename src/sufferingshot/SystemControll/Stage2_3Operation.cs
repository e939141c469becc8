/*
 * Drives one stage's enemy waves from elapsed time. Each IWaveInputMastere call adds
 * Time.deltaTime to timer, then starts and stops numbered waves on enemyWave once their thresholds
 * are passed. Waves 1 and 2 start after 5 and 15 seconds and stop after 120 and 150 seconds. Wave
 * 0 starts once timer exceeds limitTime. Every start and stop has its own flag, so each one is
 * sent at most once.
 */
using UnityEngine;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// Stage2-3の進行制御を行うDirectorの役割
    /// </summary>
    public class Stage2_3Operation : MonoBehaviour, IStageWaveUpdate
    {

        [SerializeField]
        private EnemyWaveObsever enemyWave;
        [SerializeField]
        private float timer;
        [SerializeField]
        private float limitTime;

        private bool goalEnemyStart;

        private bool wave1Start;
        private bool wave2Start;

        private bool wave1Stop;
        private bool wave2Stop;
        /// <summary>
        /// 経過を外部から引っ張ってくる処理
        /// </summary>
        public void IWaveInputMastere()
        {
            TimerMeasuremnt();
            WaveEnemyStart();
            WaveEnemyStop();
        }
        /// <summary>
        /// 指定秒数まで計測してくれてから
        /// </summary>
        private void TimerMeasuremnt() 
        {
            timer += Time.deltaTime;
        }

        private void WaveEnemyStart() 
        {
            if (5f < timer && !wave1Start) 
            {
                wave1Start = true;
                enemyWave.StartEnemyWaveOperation(1);
            }
            if (15f < timer && !wave2Start)
            {
                wave2Start = true;
                enemyWave.StartEnemyWaveOperation(2);
            }
            if (!goalEnemyStart && limitTime < timer)
            {
                goalEnemyStart = true;
                enemyWave.StartEnemyWaveOperation(0);
            }
        }

        private void WaveEnemyStop() 
        {
            if (120f < timer && !wave1Stop)
            {
                wave1Stop = true;
                enemyWave.StopEnemyWaveOperation(1);
            }
            if (150f < timer && !wave2Stop)
            {
                wave2Stop = true;
                enemyWave.StopEnemyWaveOperation(2);
            }
        }

    }
}

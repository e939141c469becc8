/*
 * Schedules one stage's enemy waves by time. Each call to IWaveInputMastere adds the frame time to
 * timer, then starts and stops waves on EnemyWaveObsever at fixed times. Each wave has its own
 * start and stop flag, so each call to EnemyWaveObsever happens once. Waves 1, 2 and 3 run from 5
 * to 25, 15 to 35 and 25 to 45 seconds, so they overlap by 10 seconds. Wave 0 starts once timer
 * passes limitTime.
 */
using OriginalInterface;
using sufferingshot.StageEnemy;
using UnityEngine;

namespace sufferingshot.SystemControll
{
    public class Stage1_1Operation : MonoBehaviour ,IStageWaveUpdate
    {
        /// <summary>
        /// ウェーブを設定してるやつ
        /// </summary>
        [SerializeField]
        private EnemyWaveObsever enemyWave;

        /// <summary>
        /// タイマーでの敵生成順
        /// </summary>
        [SerializeField]
        private float timer;

        /// <summary>
        /// 敵生成の最後
        /// </summary>
        [SerializeField]
        private float limitTime;

        //----------------------------------------
        private bool goalEnemyStart;
        private bool wave1Start;
        private bool wave2Start;
        private bool wave3Start;

        private bool wave1Stop;
        private bool wave2Stop;
        private bool wave3Stop;


        public void IWaveInputMastere()
        {
            TimerMeasuremnt();

            WaveEnemyStart();

            WaveEnemyStop();
        }

        /// <summary>
        /// タイマーの計測
        /// </summary>
        private void TimerMeasuremnt()
        {
            // The timer advances only when IWaveInputMastere is called, so the schedule pauses
            // whenever the caller stops calling it.
            timer += Time.deltaTime;
        }

        /// <summary>
        /// 敵の生成順
        /// </summary>
        private void WaveEnemyStart()
        {
            // The comparisons are strict, so at exactly 5 seconds nothing starts yet. A long frame
            // can cross several thresholds in one call. Starts run before stops, so at 25 seconds
            // wave 3 starts before wave 1 is stopped.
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

            if (25f < timer && !wave3Start)
            {
                wave3Start = true;
                enemyWave.StartEnemyWaveOperation(3);
            }

            // Wave 0 is started here but is never stopped by this class.
            if(!goalEnemyStart && limitTime < timer)
            {
                goalEnemyStart = true;
                enemyWave.StartEnemyWaveOperation(0);      
            }
        }

        /// <summary>
        /// 敵を参加してる順に止める
        /// </summary>
        private void WaveEnemyStop()
        {
            // The stop times are 20 seconds after each wave's start time.
            if(25f < timer && !wave1Stop)
            {
                wave1Stop = true;
                enemyWave.StopEnemyWaveOperation(1);
            }

            if (35f < timer && !wave2Stop)
            {
                wave2Stop = true;
                enemyWave.StopEnemyWaveOperation(2);
            }

            if (45f < timer && !wave3Stop)
            {
                wave3Stop = true;
                enemyWave.StopEnemyWaveOperation(3);
            }
        }
    }
}

/*
 * Schedules enemy waves by elapsed time. IWaveInputMastere adds Time.deltaTime to timer, then
 * tells enemyWave to start waves 1 and 2 after 5 and 15 seconds and wave 0 after limitTime
 * seconds. It stops waves 1 and 2 after 120 and 150 seconds. Separate flags keep each start and
 * stop to a single call.
 */
using UnityEngine;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    public class Stage2_4Operation : MonoBehaviour, IStageWaveUpdate
    {
        [SerializeField]
        private EnemyWaveObsever enemyWave;
        [SerializeField]
        private float timer;
        /// <summary>
        /// Compared with a strict greater-than, as are 5, 15, 120 and 150. With limitTime 0, wave 0
        /// starts on the first call where timer is above zero.
        /// </summary>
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

/*
 * Turns elapsed time into wave commands for enemyWave. Each IWaveInputMastere call advances timer,
 * starts waves 1 and 2 past 5 and 15 seconds and wave 0 past limitTime, and stops waves 1 and 2
 * past 120 and 150 seconds. A flag per command means each command is issued at most once.
 */
using UnityEngine;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    public class Stage2_5Operation : MonoBehaviour, IStageWaveUpdate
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
            // The timer advances before the start and stop checks, so every check sees this call's
            // elapsed time. Because starts run before stops, one large time jump can start and
            // stop a wave in the same call.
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

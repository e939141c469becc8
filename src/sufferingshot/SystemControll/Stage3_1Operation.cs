/*
 * Sends wave commands to enemyWave as time passes. Every IWaveInputMastere call adds
 * Time.deltaTime to timer, starts waves 1 and 2 after 5 and 15 seconds and wave 0 after limitTime,
 * and stops waves 1 and 2 after 120 and 150 seconds. Flags ensure each command goes out once.
 */
using UnityEngine;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    public class Stage3_1Operation : MonoBehaviour, IStageWaveUpdate
    {
        [SerializeField]
        private EnemyWaveObsever enemyWave;
        /// <summary>
        /// Serialized, so an inspector value is the starting point. For example, presetting 20
        /// starts waves 1 and 2 in the first call.
        /// </summary>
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

/*
 * Adds Time.deltaTime to a timer on each IWaveInputMastere call. Waves 1 and 2 start at 5 and 15
 * seconds, wave 0 starts after limitTime, and waves 1 and 2 stop at 120 and 150 seconds. Every
 * event calls the EnemyWaveObsever once, guarded by its own flag. Nothing in this class stops wave
 * 0.
 */
using UnityEngine;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    public class Stage5_4Operation : MonoBehaviour, IStageWaveUpdate
    {
        [SerializeField] private EnemyWaveObsever enemyWave = default;
        [SerializeField] private float timer = 0;
        /// <summary>
        /// Seconds before wave 0 starts. A value of 200, for example, starts it after both other
        /// waves have stopped.
        /// </summary>
        [SerializeField] private float limitTime = 0;
        private bool goalEnemyStart = false;
        private bool wave1Start = false;
        private bool wave2Start = false;
        private bool wave1Stop = false;
        private bool wave2Stop = false;

        //アップデート処理で敵の出現のタイミングを操作する//

        public void IWaveInputMastere()
        {
            TimerMeasuremnt();
            WaveEnemyStart();
            // Runs after WaveEnemyStart, so any wave due to start in a frame is started before its
            // stop is checked.
            WaveEnemyStop();
        }

        //経過時間を監視する//

        private void TimerMeasuremnt()
        {
            timer += Time.deltaTime;
        }

        //各任務に基づいた敵出現の起動操作処理//

        private void WaveEnemyStart()
        {
            if (timer > 5f && wave1Start == false)
            {
                wave1Start = true;
                enemyWave.StartEnemyWaveOperation(1);
            }

            if (timer > 15f && wave2Start == false)
            {
                wave2Start = true;
                enemyWave.StartEnemyWaveOperation(2);
            }

            // With the default of 0, wave 0 starts on the first call where the timer goes above
            // zero.
            if (goalEnemyStart == false && timer > limitTime)
            {
                goalEnemyStart = true;
                enemyWave.StartEnemyWaveOperation(0);
            }
        }

        //各任務に基づいた敵出現の停止操作処理//

        private void WaveEnemyStop()
        {
            if (timer > 120f && wave1Stop == false)
            {
                wave1Stop = true;
                enemyWave.StopEnemyWaveOperation(1);
            }

            if (timer > 150f && wave2Stop == false)
            {
                wave2Stop = true;
                enemyWave.StopEnemyWaveOperation(2);
            }
        }
    }
}

/*
 * Times the stage with Time.deltaTime on each IWaveInputMastere call and uses that time to drive
 * the EnemyWaveObsever. Wave 1 starts after 5 seconds and is stopped after 120 seconds. Wave 0
 * starts once the timer passes limitTime. Each event is flagged so it reaches the observer once.
 */
using UnityEngine;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    //インスペクターから各ステージ毎の敵出現システムを操作する//

    public class Stage5_5Operation : MonoBehaviour, IStageWaveUpdate
    {
        [SerializeField] private EnemyWaveObsever enemyWave = default;
        [SerializeField] private float timer = 0;
        /// <summary>
        /// With the default of 0, wave 0 starts on the first call that adds positive time. A value
        /// of 60, for example, starts it a minute in.
        /// </summary>
        [SerializeField] private float limitTime = 0;
        private bool goalEnemyStart = false;
        private bool wave1Start = false;
        private bool wave1Stop = false;

        //アップデート処理で敵の出現のタイミングを操作する//

        public void IWaveInputMastere()
        {
            TimerMeasuremnt();
            WaveEnemyStart();
            // Stops come after starts, so a frame that jumps past both 5 and 120 seconds starts
            // wave 1 and then stops it.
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
        }
    }
}

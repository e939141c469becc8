/*
 * Runs one stage's enemy waves from a play timer. Each call to IWaveInputMastere adds the frame
 * time, starts waves 1 and 2 after 5 and 15 seconds, starts wave 0 once the timer passes
 * limitTime, and stops waves 1 and 2 after 120 seconds. Each action has its own flag, so each
 * happens at most once.
 */
using OriginalInterface;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// ステージの進行状態に応じて、敵を動作させる管理関数
    /// </summary>
    public class Stage2_2Operation : MonoBehaviour, IStageWaveUpdate
    {
        [SerializeField]
        private EnemyWaveObsever enemyWave;

        //判定に必要なフラグ群
        [SerializeField]
        private float timer;　　//プレイした時間
        [SerializeField]
        private float limitTime;　//ボスが出現するまで時間
        private bool goalEnemyStart;　//ボスが出現したフラグ
        private bool wave1Start;　//エネミー出現管理
        private bool wave2Start;　//エネミー出現管理

        private bool wave1Stop;　//退場管理
        private bool wave2Stop;　//退場管理

        /// <summary>
        /// interface継承インプットマスターに送る動作を指定する関数
        /// </summary>
        public void IWaveInputMastere()
        {
            // The timer advances before the checks so they see this frame's time, and starts are
            // checked before stops.
            TimerMeasuremnt();
            //出現管理
            WaveEnemyStart();

            //退場管理
            WaveEnemyStop();
        }

        /// <summary>
        /// プレイした時間を計測する関数
        /// </summary>
        private void TimerMeasuremnt() => timer += Time.deltaTime;

        /// <summary>
        /// ウェーブエネミーを出現させる関数
        /// </summary>
        private void WaveEnemyStart()
        {
            // The comparisons are strict. A frame that jumps the timer from 4 to 16 starts waves 1
            // and 2 in the same call, in that order.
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

            // If limitTime is left at zero, wave 0 starts on the first call that adds any time.
            if (!goalEnemyStart && limitTime < timer)
            {
                goalEnemyStart = true;
                enemyWave.StartEnemyWaveOperation(0);
            }
        }

        /// <summary>
        /// ウェーブエネミーを退場させる関数
        /// </summary>
        private void WaveEnemyStop()
        {
            // Both waves share the 120-second threshold, so the same call stops wave 1 and then
            // wave 2.
            if (120f < timer && !wave1Stop)
            {
                wave1Stop = true;
                enemyWave.StopEnemyWaveOperation(1);
            }
            if (120f < timer && !wave2Stop)
            {
                wave2Stop = true;
                enemyWave.StopEnemyWaveOperation(2);
            }
        }
    }
}

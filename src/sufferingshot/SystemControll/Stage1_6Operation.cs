/*
 * Runs one stage's enemy waves from a play timer. Each call to IWaveInputMastere adds the frame
 * time to the timer, then starts or stops waves on the EnemyWaveObsever as the timer passes fixed
 * thresholds. Waves 1 to 3 start after 5, 15 and 25 seconds and stop after 25, 35 and 45 seconds.
 * Wave 0 starts once the timer passes limitTime. Each threshold has its own flag, and nothing here
 * clears the flags, so each call is sent at most once.
 */
using OriginalInterface;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// ステージの進行状態に応じて、敵を動作させる管理関数
    /// </summary>
    public class Stage1_6Operation : MonoBehaviour, IStageWaveUpdate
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
        private bool wave3Start;　//エネミー出現管理

        private bool wave1Stop;　//退場管理
        private bool wave2Stop;　//退場管理
        private bool wave3Stop;　//退場管理

        /// <summary>
        /// interface継承インプットマスターに送る動作を指定する関数
        /// </summary>
        public void IWaveInputMastere()
        {
            // The timer advances first so the checks see this frame's time. Because starts run
            // before stops, the call that passes 25 starts wave 3 and then stops wave 1.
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
            // The comparisons are strict, so a timer of exactly 5 does nothing yet. A frame that
            // jumps from 4 to 16 starts waves 1 and 2 together, in that order.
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
            // Each wave stops 20 seconds after its start threshold.
            if (25f < timer && !wave1Stop)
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

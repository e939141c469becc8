/*
 * Times a stage's enemy waves from elapsed play time. Each IWaveInputMastere call adds the frame
 * time to timer and then compares it with fixed thresholds. Waves 1 and 2 start after 5 and 15
 * seconds and end after 120 and 150 seconds, and wave 0 starts once timer passes limitTime.
 * Per-action flags keep every start and stop to one call.
 */
using UnityEngine;
using OriginalInterface;
using sufferingshot.StagePlayer;

namespace sufferingshot.SystemControll
{    
    /// <summary>
    /// ゲーム開始から終了までの時間の管理を行っている
    /// 経過時間での敵の生成と消滅を制御
    /// </summary>
    public class Stage6_6Operation : MonoBehaviour, IStageWaveUpdate
    {
        /// <summary>
        ///  各ウェーブの開始制御
        /// </summary>
        [SerializeField]
        private EnemyWaveObsever enemyWave;
        /// <summary>
        /// ステージプレイ中の経過時間
        /// </summary>
        [SerializeField]
        private float timer;
        /// <summary>
        /// ゴール設定する経過時間
        /// </summary>
        [SerializeField]
        private float limitTime;
        /// <summary>
        /// ゴール条件の制御
        /// </summary>
        private bool goalEnemyStart;
        /// <summary>
        /// ウェーブ１の開始制御
        /// </summary>
        private bool wave1Start;
        /// <summary>
        /// ウェーブ２の開始制御
        /// </summary>
        private bool wave2Start;
        /// <summary>
        /// ウェーブ１の停止制御
        /// </summary>
        private bool wave1Stop;
        /// <summary>
        ///  ウェーブ２の停止制御
        /// </summary>
        private bool wave2Stop;
        public void IWaveInputMastere()
        {
            /*
             * タイムの計測
             * ウェーブの開始
             * ウェーブの停止
             */
            TimerMeasuremnt();

            // These checks run after the timer step, so they include the current frame's time.
            WaveEnemyStart();
            WaveEnemyStop();
        }


        /// <summary>
        ///  経過時間を取得
        /// </summary>
        private void TimerMeasuremnt()
        {
            timer += Time.deltaTime;
        }
        /// <summary>
        /// 敵モードの開始制御
        /// </summary>
        private void WaveEnemyStart()
        {
            /*
             * ぞれぞれのウェーブの開始
             */
            if (timer > 5 && !wave1Start)
            {
                // Setting the flag before the call makes later frames skip this branch. Wave 1
                // starts on the first call where timer is above 5.
                wave1Start = true;
                enemyWave.StartEnemyWaveOperation(1);
            }
            if (timer > 15 && !wave2Start)
            {
                wave2Start = true;
                enemyWave.StartEnemyWaveOperation(2);
            }
            //ゴールの設定
            if (!goalEnemyStart && timer > limitTime)
            {
                // If limitTime is 5 or less, this fires alongside wave 1. A nonzero serialized
                // starting timer shifts every threshold earlier.
                goalEnemyStart = true;
                enemyWave.StartEnemyWaveOperation(0);
            }
        }
        /// <summary>
        /// 敵モードの停止制御
        /// </summary>
        private void WaveEnemyStop()
        {
            // Only waves 1 and 2 are ended by this class, each once, after its threshold is
            // passed.
            if(timer>120&&!wave1Stop)
            {
                wave1Stop = true;
                enemyWave.StopEnemyWaveOperation(1);
            }
            if(timer>150&&!wave2Stop)
            {
                wave2Stop = true;
                enemyWave.StopEnemyWaveOperation(2);
            }
        }
    }
}

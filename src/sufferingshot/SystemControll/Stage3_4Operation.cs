using UnityEngine;
using OriginalInterface;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// 3-4の敵出現を管理する
    /// </summary>
    public class Stage3_4Operation : MonoBehaviour, IStageWaveUpdate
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

        public void IWaveInputMastere()
        {
            TimerMeasuremnt();
            WaveEnemyStart();
            WaveEnemyStop();
        }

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

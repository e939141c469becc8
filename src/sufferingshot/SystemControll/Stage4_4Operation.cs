/*
 * Schedules wave 1 and wave 0 by elapsed timer, using flags so each enemyWave call is made only
 * once. Wave 1 starts past 5 seconds and stops past 120, and wave 0 starts past limitTime.
 */
using OriginalInterface;
using UnityEngine;

namespace sufferingshot.SystemControll
{
/// <summary>
/// 4-4の敵出現を管理する
/// </summary>
public class Stage4_4Operation : MonoBehaviour,IStageWaveUpdate
{
    [SerializeField]
    private EnemyWaveObsever enemyWave;
    [SerializeField]
    private float timer;
    [SerializeField]
    private float limitTime;


    private bool goalEnemyStart;
    private bool wave1Start;
    private bool wave1Stop;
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
        if (5.0f < timer && wave1Start == false)
        {
            wave1Start = true;
            enemyWave.StartEnemyWaveOperation(1);
        }
        // With limitTime left at 0, wave 0 starts on the first call in which timer is above zero,
        // before wave 1 is due.
        if (goalEnemyStart == false && limitTime < timer)
        {
            goalEnemyStart = true;            
            enemyWave.StartEnemyWaveOperation(0);
        }
    }
    private void WaveEnemyStop()
    {
        if (120.0f < timer && wave1Stop == false)
        {
            wave1Stop = true;
            enemyWave.StopEnemyWaveOperation(1);
        }
    }
}
}

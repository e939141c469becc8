/*
 * Schedules enemy waves by a timer that each IWaveInputMastere call advances by the frame time.
 * Wave 1 starts past 5 seconds and wave 2 past 15, and they stop past 120 and 150. Wave 0 starts
 * past limitTime. A separate flag makes each start and stop call on enemyWave happen only once.
 */
using OriginalInterface;
using UnityEngine;
namespace sufferingshot.SystemControll
{
/// <summary>
/// 3-6の敵出現を管理する
/// </summary>
public class Stage3_6Operation : MonoBehaviour,IStageWaveUpdate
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
        if (5.0f < timer && wave1Start == false)
        {
            wave1Start = true;
            enemyWave.StartEnemyWaveOperation(1);
        }
        if (15.0f < timer && wave2Start == false)
        {
            wave2Start = true;
            enemyWave.StartEnemyWaveOperation(2);
        }
        // If limitTime is left at 0, wave 0 starts on the first call that finds timer above zero.
        // All comparisons are strict, so a timer of exactly 5.0 does not yet start wave 1.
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
        if (150.0f < timer && wave2Stop == false)
        {
            wave2Stop = true;
            enemyWave.StopEnemyWaveOperation(2);
        }
    }
}
}

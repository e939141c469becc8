/*
 * Enemy component that fills its EnemyDataBase with fixed stats in StageEnemyDatas. When
 * EnemyDestoroy is called, it awards a flat 1000 points through the StageObserve found by the
 * GameController tag and moves the object to (99, 0, 30); after 2.5 seconds it puts the object
 * back at (0, 0, 30) and activates it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using OriginalInterface;
using sufferingshot.SystemControll;

namespace sufferingshot.StageEnemy
{
    public class BaseStageEnemyData : MonoBehaviour, IEnemyDataCreat
    {
       public EnemyDataBase enemyData = new EnemyDataBase();
        StageObserve stageObserve;
        private Renderer rendererObj;
        void Start()
        {
            // stageObserve stays null until Start runs, so EnemyDestoroy depends on Start having
            // run first.
            stageObserve = GameObject.FindGameObjectWithTag("GameController").GetComponent<StageObserve>();
        }
        public void StageEnemyDatas()
        {
            enemyData.Hp = 1000;
            enemyData.Mp = 100;
            enemyData.Atk = 400;
            enemyData.Def = 100;
            enemyData.Speed = 5;
            enemyData.Point = 500;
            enemyData.Patern = 0;
        }
        public void EnemyDestoroy()
        {
            stageObserve.GetPointChange(1000);
            stageObserve.DestroyEnemyData();
            gameObject.transform.position = new Vector3(99, 0, 30);
            StartCoroutine(ActivSetting(2.5f));
        }
        private IEnumerator ActivSetting(float time)
        {
            yield return new WaitForSeconds(time);
            gameObject.transform.position = new Vector3(0, 0, 30);
            gameObject.SetActive(true);
        }
    }
}

/*
 * Drives one enemy through its appearances. Start copies stats from the attached EnemyDataBase,
 * places the enemy at posX, posY, posZ, and instantiates one damage and one death effect from
 * prefabs on the SeAudio-tagged object. InputMaster runs the movement check, then the boss,
 * battery and moving-battery actions, each guarded by its own mode flag. EnemyDamage lowers hp; at
 * 0 or below it plays the death sound and effect, reports points and the kill to StageObserve, and
 * then either removes the enemy, sends it back for another appearance, or, in boss or goal mode,
 * moves the clear field into place.
 */
using UnityEngine;
using UnityEngine.UI;
using OriginalInterface;
using sufferingshot.SystemControll;
namespace sufferingshot.StageEnemy
{
    public class EnemyCore : MonoBehaviour, IUpdateInput
    {

        [SerializeField]
        bool debugEnemy;

        [SerializeField]
        Slider hpSlider;

        EnemyShotObsever enemyShot;
        [SerializeField]
        bool bossMode;
        IBossPattern bossPatterns;

        [SerializeField] bool goalMode;
        [SerializeField] bool batteryMode;
        [SerializeField] bool moveBatteryMode;

        [SerializeField]
        int limitApperanceCount;

        [SerializeField]
        int apperanceCount;

        StageObserve stageObserve;

        EnemyDataBase enemyData;
        float hp;
        float mp;
        float atk;
        float def;
        float speed;
        int point;
        int pattern;
        //外部参照値
        [SerializeField]
        float posX;
        [SerializeField]
        float posY;
        [SerializeField]
        float posZ;
        EnemyMover enemyMover;
        [SerializeField]
        bool enemyWaveEnd;

        AudioSource desSe;
        GameObject damageEfect;
        GameObject desEfect;
        EfectObserver damageEfectObs;
        EfectObserver desEfectObs;

        bool AtackMode;

        void Start()
        {
            stageObserve = GameObject.FindGameObjectWithTag("GameController").GetComponent<StageObserve>();
            // MomentDataSet reads this EnemyDataBase right away, so its values must already be set
            // when Start runs.
            enemyData = GetComponent<EnemyDataBase>();
            enemyMover = GetComponent<EnemyMover>();
            MomentDataSet();
            enemyMover.SpeedSet(pattern, speed);
            gameObject.transform.position = new Vector3(posX, posY, posZ);
            GameObject seAudioObj = GameObject.FindGameObjectWithTag("SeAudio");
            desSe = seAudioObj.GetComponent<SeAudioObserver>().EnemyDesSe;
            damageEfect = Instantiate(seAudioObj.GetComponent<EnemyEfect>().EnemyDamageEfect);
            damageEfectObs = damageEfect.GetComponent<EfectObserver>();
            damageEfect.SetActive(false);
            desEfect = Instantiate(seAudioObj.GetComponent<EnemyEfect>().EnemyDesEfect);
            desEfectObs = desEfect.GetComponent<EfectObserver>();
            desEfect.SetActive(false);

            // hpSlider and the IBossPattern component are needed only in boss mode, and enemyShot
            // is fetched only for boss and battery modes; the action methods check the same flags
            // before using them.
            if (bossMode)
            {
                hpSlider.maxValue = hp;
                hpSlider.value = hp;
                enemyShot = GetComponent<EnemyShotObsever>();
                bossPatterns = GetComponent<IBossPattern>();
            }
            if (batteryMode || moveBatteryMode)
            {
                enemyShot = GetComponent<EnemyShotObsever>();
            }
        }
        private void MomentDataSet()
        {
            hp = enemyData.Hp;
            mp = enemyData.Mp;
            atk = enemyData.Atk;
            def = enemyData.Def;
            speed = enemyData.Speed;
            point = enemyData.Point;
            pattern = enemyData.Patern;
            if (debugEnemy)
            {
                // Debug enemies override health to 100 on every reset, whatever EnemyDataBase
                // holds.
                hp = 100f;
            }
        }
        /// <summary>
        /// EnemyMoveCheck runs first, so in battery mode one call can reach BossMoveSetting(0)
        /// there and BossMoveSetting(1) in BatteryEnemyActions.
        /// </summary>
        public void InputMaster()
        {
            EnemyMoveCheck();
            BossEnemyActions();
            BatteryEnemyActions();
            MoveBatteryEnemyActions();
        }
        private void BossEnemyActions()
        {
            if (bossMode)
            {
                bossPatterns.StaitusCheck(hp);
                bossPatterns.AtackPattern();
                bossPatterns.MovePattern();
            }
        }
        private void BatteryEnemyActions()
        {
            // Battery enemies arm the first time LimitMoveChecking reports true, and from the next
            // call on they fire and call BossMoveSetting(1) each time; AtackMode is cleared only
            // on respawn or removal.
            if (enemyMover.LimitMoveChecking() && batteryMode && !AtackMode)
            {
                AtackMode = true;
            }
            else if (batteryMode && AtackMode)
            {
                enemyMover.BossMoveSetting(1);
                enemyShot.ShotActivSet();
            }
        }
        private void MoveBatteryEnemyActions()
        {
            // Moving batteries arm once their z position drops below 7.0 and then fire on every
            // call.
            if (gameObject.transform.position.z < 7.0f && moveBatteryMode && !AtackMode)
            {
                AtackMode = true;
            }
            else if (moveBatteryMode && AtackMode)
            {
                enemyShot.ShotActivSet();
            }
        }
        public void EnemyMoveCheck()
        {
            // Branches are tried in order: boss, goal and battery enemies stop at the limit, and
            // other enemies respawn while appearances remain. With apperanceCount at 0 and
            // limitApperanceCount at 3, resets here or in EnemyDestoroy raise it to 1, 2, then 3,
            // after which the enemy is deactivated. enemyWaveEnd takes effect only while the limit
            // has not been reached.
            if (enemyMover.LimitMoveChecking() && (bossMode || goalMode || batteryMode))
            {
                enemyMover.BossMoveSetting(0);
                EnemyMoveSet(false);
            }
            else if (enemyMover.LimitMoveChecking() && apperanceCount < limitApperanceCount)
            {
                apperanceCount += 1;
                MomentDataSet();
                gameObject.transform.position = new Vector3(posX, posY, posZ);
                AtackMode = false;
                gameObject.SetActive(true);
                EnemyMoveSet(true);

            }
            else if (enemyMover.LimitMoveChecking() && limitApperanceCount <= apperanceCount)
            {
                gameObject.SetActive(false);
                gameObject.transform.position = new Vector3(posX, posY, posZ);
                AtackMode = false;
                EnemyMoveSet(false);
            }
            else if (enemyWaveEnd)
            {
                gameObject.SetActive(false);
                gameObject.transform.position = new Vector3(posX, posY, posZ);
                AtackMode = false;
                EnemyMoveSet(false);
            }
        }
        public void EnemyMoveSet(bool set)
        {
            enemyMover.MoveChangeSet(set);
        }
        public void EnemyWaveEndSet()
        {
            // A one-way latch: nothing in this class sets enemyWaveEnd back to false.
            if (!enemyWaveEnd)
            {
                enemyWaveEnd = true;
            }
        }
        private void DamageEfectSet()
        {
            // An effect that is still active is not restarted, so rapid hits show at most one
            // damage effect at a time per enemy.
            if (!damageEfect.activeSelf)
            {
                damageEfect.transform.position = gameObject.transform.position;
                damageEfectObs.EfectStartSet();
            }
        }
        private void DesEfectSet()
        {
            if (!desEfect.activeSelf)
            {
                desEfect.transform.position = gameObject.transform.position;
                desEfectObs.EfectStartSet();
            }
        }
        public void EnemyDamage(float damage)
        {
            // Raw damage is scaled against defense and given a flat 100. For example, 500 damage
            // against 100 defense gives 500 / 100 * 5 + 100 = 125, so with positive damage and
            // defense a hit always takes more than 100.
            damage = (damage / def * 5) + 100;
            hp -= damage;
            DamageEfectSet();
            if (bossMode)
            {
                hpSlider.value = hp;
            }
            if (hp <= 0)
            {              
                desSe.PlayOneShot(desSe.clip);
                DesEfectSet();
                EnemyDestoroy();
            }
        }
        void EnemyDestoroy()
        {
            stageObserve.GetPointChange(point);
            stageObserve.DestroyEnemyData();
            // Goal and boss enemies never respawn; they move the ClearFeild-tagged object to (0,
            // 1, 2), which needs one to exist in the scene.
            if (goalMode||bossMode)
            {
                GameObject.FindGameObjectWithTag("ClearFeild").gameObject.transform.position = new Vector3(0, 1.0f, 2.0f);
                EnemyMoveSet(false);
                gameObject.SetActive(false);
                gameObject.transform.position = new Vector3(posX, posY, posZ);
            }
            else if (apperanceCount < limitApperanceCount)
            {

                // Respawn leaves the object active and restores its stats through MomentDataSet
                // before moving it back to its start position.
                AtackMode = false;
                EnemyMoveSet(true);
                apperanceCount += 1;
                MomentDataSet();
                gameObject.transform.position = new Vector3(posX, posY, posZ);
            }
            else
            {
                EnemyMoveSet(false);
                gameObject.SetActive(false);
                gameObject.transform.position = new Vector3(posX, posY, posZ);
            }

        }


    }
}

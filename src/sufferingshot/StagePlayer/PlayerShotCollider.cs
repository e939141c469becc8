/*
 * Drives the player in a 3D shooting stage. PlayerKeyInput polls Rewired player 0 and sends action
 * names as strings to BattleInputData. BattleInputData turns each name into a movement vector for
 * PlayerMover, a volley from PlayerShotObsever, a skill from PlayerSkillObsever, or a menu call on
 * StageObserve, depending on the current StageModeSet. The two observers build pooled shot and
 * skill objects once, from their parameter-set methods, and register the movers in
 * StageUpdateObsever. FixMaster applies velocity only in Battle mode and zeroes it in other modes.
 * A bullet turns off when it hits an enemy or passes z 5, and its pattern turns off once every
 * child is off, which returns the pattern to the pool.
 */
using OriginalInterface;
using Rewired;
using sufferingshot.StageEnemy;
using sufferingshot.SystemControll;
using UnityEngine;
using UnityEngine.UI;

namespace sufferingshot.StagePlayer
{
    public class PlayerShotCollider : MonoBehaviour
    {
        /// <summary>
        /// The damage dealt per hit. It stays 100 until ShotAtkSetting replaces it.
        /// </summary>
        private float playerAtk = 100f;

        [SerializeField]
        private bool skillCheck;
        /// <summary>
        /// This index matches the slot of this child in PlayerSotPattarn.shotObj and in
        /// ShotMover.id, so NonActivShotObj(id) turns off this exact object.
        /// </summary>
        private int id;

        private AudioSource seAudio;
        [SerializeField]
        private AudioClip seCrip;

        /// <summary>
        /// This must run before any trigger fires, because seAudio is only assigned here. shotIndex
        /// is this object's index inside its PlayerSotPattarn, and isSkill marks a skill object.
        /// </summary>
        public void ShotAtkSetting(int shotIndex,float atk, bool isSkill)
        {
            playerAtk = atk;
            id = shotIndex;
            skillCheck = isSkill;

            // All hit sounds play through the one AudioSource exposed by the SeAudioObserver on
            // the SeAudio-tagged object. The lookup runs once per setup call, not once per hit.
            seAudio = GameObject.FindGameObjectWithTag("SeAudio").GetComponent<SeAudioObserver>().PlayerShotSe;
        }

        private void OnTriggerEnter(Collider other)
        {
            // Because of the TryGetComponent check, an Enemy-tagged collider with no EnemyCollider
            // is ignored, so the GetComponent below always finds one.
            if (other.CompareTag("Enemy")&& other.TryGetComponent<EnemyCollider>(out _))
            {
                seAudio.PlayOneShot(seCrip);

                // Each enemy trigger entry deals the full playerAtk. No falloff or other scaling
                // is applied here.
                other.GetComponent<EnemyCollider>().EnemyDamageChec (playerAtk);

                // Only pattern bullets report back to their parent pattern. Skill objects pass
                // isSkill = true, so their id is never used.
                if (!skillCheck)
                {
                    // The parent pattern counts how many children are inactive and turns itself
                    // off once all are, which frees its pool slot.
                    gameObject.GetComponentInParent<PlayerSotPattarn>().NonActivShotObj(id);

                }
            }
        }
    }
}

namespace sufferingshot.StagePlayer
{
    public class PlayerShotObsever : MonoBehaviour
    {
        [SerializeField]
        private GameObject[] shotPtternObj = new GameObject[5];

        private float playerAtk;
        private int atkLevel;
        private int skill3Level;
        private float shotAtk;
        private float shotSpeed;
        private int shotPattarnId;

        [SerializeField]
        private int shotMaxQuantity;
        
        [SerializeField]
        private GameObject[] shotObject;
        [SerializeField]
        private GameObject shotInstPos;

        /// <summary>
        /// A ring index into shotObject. It is advanced before use, so after PlayerShotInstance
        /// sets it to 0, the first volley comes from slot 1 whenever the pool has more than one
        /// slot.
        /// </summary>
        private int shotId;

        /// <summary>
        /// Stays true for 0.3 s after a volley fires, and blocks further volleys during that time.
        /// </summary>
        private bool deray;

        /// <summary>
        /// Called on every input poll while Shot is held. Example with shotMaxQuantity 3: shotId
        /// goes 0→1, 1→2, then 2→3, which wraps to 0. If the chosen pattern is still active because
        /// some of its bullets are still flying, nothing fires and no cooldown starts. shotId has
        /// still advanced, though, so the next call tries the next slot.
        /// </summary>
        public void ShotActivSet()
        {
            if (!deray)
            {
                shotId++;
                if (shotId >= shotMaxQuantity)
                {
                    shotId = 0;
                }
                if (!shotObject[shotId].activeSelf)
                {
                    // The whole pattern moves to the spawn point. ShotObjActivSet then puts each
                    // child back at its stored local offset.
                    shotObject[shotId].transform.position = shotInstPos.transform.position;
                    shotObject[shotId].SetActive(true);
                    shotObject[shotId].GetComponent<PlayerSotPattarn>().ShotObjActivSet();
                    deray = true;
                    // Shot arrives every frame while the button is held, so this 0.3 s cooldown is
                    // what limits the fire rate to about three volleys per second.
                    StartCoroutine(DerayCheck(0.3f));
                }
            }
        }

        private System.Collections.IEnumerator DerayCheck(float time)
        {
            yield return new WaitForSeconds(time);
            deray = false;
        }

        /// <summary>
        /// Example: atk 100, attackLevel 2, skill3 1 gives 100 + 600 + 100 = 800 damage, speed 5.5
        /// and pattern 1. With skill3 6, speed is 8 and the pattern index is clamped to 4, the last
        /// prefab.
        /// </summary>
        public void PlayerShotParamSet(float atk,int attackLevel,int skill3)
        {
            playerAtk = atk;
            atkLevel = attackLevel;
            skill3Level = skill3;

            shotAtk = playerAtk + (300f * atkLevel) + (100f * skill3Level);
            shotSpeed = 5f + (0.5f * skill3Level);
            shotPattarnId = skill3Level;

            if (shotPattarnId > 4)
            {
                shotPattarnId = 4;
            }
            PlayerShotInstance();
        }

        /// <summary>
        /// ShotStatusSet runs before SetActive(false). The children's ShotMover finds its pattern
        /// through GetComponentInParent, which by default skips inactive objects.
        /// </summary>
        private void PlayerShotInstance()
        {
            shotObject = new GameObject[shotMaxQuantity];
            for (int i = 0; i < shotMaxQuantity; i++)
            {
                shotObject[i] = Instantiate(shotPtternObj[shotPattarnId]);

                shotObject[i].GetComponent<PlayerSotPattarn>().ShotStatusSet(shotAtk, shotSpeed);
                shotObject[i].SetActive(false);
            }
            // After this reset, the next ShotActivSet starts at slot 1.
            shotId = 0;
        }
    }
}

namespace sufferingshot.StagePlayer
{
    public class PlayerSkillObsever : MonoBehaviour
    {
        [SerializeField]
        private GameObject[] skillPtternObj = new GameObject[2];

        [SerializeField]
        private GameObject VerSkillObj;
        [SerializeField]
        private GameObject HoriSkillObj;

        /// <summary>
        /// Fetched in Start. SkillActivSet reports the reduced MP back through it.
        /// </summary>
        PlayerObsever playerObsever;
        private float playerAtk;
        private int atkLevel;
        private int skill3Level;

        private float skillVerticalAtk;
        private float skillHorizontalAtk;

        private float skillVerticalSpeed;
        private float skillHorizontalSpeed;

        [SerializeField]
        private GameObject skillVerInstPos;
        [SerializeField]
        private GameObject skillHoriInstPos;
        private bool derayVer;
        private bool derayHori;

        /// <summary>
        /// A local copy of MP, seeded by PlayerSkillParamSet. It is reduced here and pushed to
        /// PlayerObsever after each use; it is not re-read from there.
        /// </summary>
        private float playerMp;
        /// <summary>
        /// Both costs stay 100 until PlayerSkillParamSet recomputes them.
        /// </summary>
        private float s1UseMp = 100f;
        private float s2UseMp = 100f;

        private void Start()
        {
            playerObsever = GetComponent<PlayerObsever>();
        }

        /// <summary>
        /// id 0 fires the vertical skill and id 1 the horizontal one; any other id does nothing. A
        /// skill fires only when its own cooldown is off, its single object is not already active,
        /// and MP covers the cost. Example: MP 150 against cost 180 fails. A cost equal to MP is
        /// allowed and leaves 0.
        /// </summary>
        public void SkillActivSet(int id)
        {
            switch (id)
            {
                case 0:
                    if (!derayVer && !VerSkillObj.activeSelf && playerMp - s1UseMp >= 0)
                    {
                        
                        playerMp -= s1UseMp;
                        VerSkillObj.transform.position = skillVerInstPos.transform.position;
                        VerSkillObj.SetActive(true);
                        derayVer = true;

                        playerObsever.PlayerMpDataChange(playerMp);

                        // Each skill has its own 3.3 s cooldown, so the two skills can overlap.
                        StartCoroutine(VerDerayCheck(3.3f));
                    }
                    break;

                case 1:
                    if (!derayHori && !HoriSkillObj.activeSelf && playerMp - s2UseMp >= 0)
                    {
                        playerMp -= s2UseMp;
                        HoriSkillObj.transform.position = skillHoriInstPos.transform.position;
                        HoriSkillObj.SetActive(true);
                        derayHori = true;

                        playerObsever.PlayerMpDataChange(playerMp);

                        StartCoroutine(HoriDerayCheck(3.3f));
                    }
                    break;

                default:
                    break;
            }
        }

        private System.Collections.IEnumerator VerDerayCheck(float time)
        {
            yield return new WaitForSeconds(time);
            derayVer = false;
        }

        private System.Collections.IEnumerator HoriDerayCheck(float time)
        {
            yield return new WaitForSeconds(time);
            derayHori = false;
        }

        /// <summary>
        /// skill1 and skill2 raise both the damage and the MP discount of their own skill. skill3
        /// only changes speed. Horizontal example: atk 50, atkLevel 1, skill2 2 gives 50 + 500 +
        /// 2000 = 2550.
        /// </summary>
        public void PlayerSkillParamSet(float atk,int attackLevel,int skill1,int skill2,int skill3,float mp)
        {
            playerAtk = atk;
            atkLevel = attackLevel;
            skill3Level = skill3;
            playerMp = mp;

            // Example: atk 50, atkLevel 1, skill1 2 gives 50 + 1100 + 4000 = 5150.
            skillVerticalAtk = playerAtk + (1100f * atkLevel) + (2000f * skill1);
            skillHorizontalAtk = playerAtk + (500f * atkLevel) + (1000f * skill2);

            skillVerticalSpeed = 5f + (0.5f * skill3Level);
            skillHorizontalSpeed = 3f + (0.3f * skill3Level);

            // Example: skill1 3 gives (100 - 30) × 2 = 140 MP. Any level of 10 or more makes the
            // result 0 or negative, which is then floored to 10.
            s1UseMp = (100 - (skill1 * 10)) * 2f;
            if (s1UseMp <= 0f)
            {
                s1UseMp = 10f;
            }
            s2UseMp = (100 - (skill2 * 10)) * 2f;
            if (s2UseMp <= 0f)
            {
                s2UseMp = 10f;
            }    

            PlayerSkillInstance();
        }

        /// <summary>
        /// As with the shot pool, the damage and speed are set while the new instances are still
        /// active, and the objects are turned off only afterward.
        /// </summary>
        private void PlayerSkillInstance()
        {
            VerSkillObj = Instantiate(skillPtternObj[0]);
            HoriSkillObj = Instantiate(skillPtternObj[1]);

            VerSkillObj.GetComponent<PlayerShotCollider>().ShotAtkSetting(0,skillVerticalAtk,true);
            HoriSkillObj.GetComponent<PlayerShotCollider>().ShotAtkSetting(1, skillHorizontalAtk, true);

            VerSkillObj.GetComponent<SkillMover>().SkillSpeedSet(skillVerticalSpeed);
            HoriSkillObj.GetComponent<SkillMover>().SkillSpeedSet(skillHorizontalSpeed);

            // Overwrites slots 0 and 1 of StageUpdateObsever.PlayerSkill with the new movers, so
            // that array needs at least two entries.
            StageUpdateObsever stageUpdateObsever = GameObject.FindGameObjectWithTag("GameController").GetComponent<StageUpdateObsever>();
            stageUpdateObsever.PlayerSkill[0] = VerSkillObj.GetComponent<SkillMover>();
            stageUpdateObsever.PlayerSkill[1] = HoriSkillObj.GetComponent<SkillMover>();

            VerSkillObj.SetActive(false);
            HoriSkillObj.SetActive(false);
        }
    }
}

namespace sufferingshot.StagePlayer
{
    public class PlayerSotPattarn : MonoBehaviour
    {
        /// <summary>
        /// shotObj and shotPos are parallel arrays in child order. They stay null until
        /// ShotStatusSet runs, so ShotStatusSet has to come before ShotObjActivSet or
        /// NonActivShotObj.
        /// </summary>
        private GameObject[] shotObj;
        private Vector3[] shotPos;
        private float atk;
        private float speed;

        /// <summary>
        /// speed is stored before the loop because each child's ShotIFixSetting reads it back
        /// through PlayerShotSpeed. The loop index k becomes both the collider id and the mover id,
        /// which ties a hit or out-of-range report to the right array slot.
        /// </summary>
        public void ShotStatusSet(float shotAtk,float shotSpeed)
        {
            atk = shotAtk;
            speed = shotSpeed;

            int childCount = transform.childCount;
            shotObj = new GameObject[childCount];
            shotPos = new Vector3[childCount];

            int j = 0;
            foreach (Transform child in transform)
            {
                shotObj[j] = child.gameObject;
                shotPos[j] = child.localPosition;
                j++;
            }
            for(int k = 0; k < childCount; k++)
            {
                if (shotObj[k] != null)
                {
                    shotObj[k].GetComponent<PlayerShotCollider>().ShotAtkSetting(k, shotAtk, false);
                    shotObj[k].GetComponent<ShotMover>().ShotIFixSetting(k);
                }
            }
        }

        /// <summary>
        /// Bullets moved during the last volley, so each one is put back at its own place in the
        /// pattern before it is reactivated.
        /// </summary>
        public void ShotObjActivSet()
        {
            int n = shotObj.Length;
            for (int i = 0; i < n; i++)
            {
                if (shotObj[i] != null)
                {
                    shotObj[i].transform.localPosition = shotPos[i];
                    shotObj[i].SetActive(true);
                }
            }
        }

        /// <summary>
        /// Example with 3 children: two are already off and the third reports in, so inactiveCount
        /// reaches 3, which is ≥ 3, and the pattern turns itself off.
        /// PlayerShotObsever.ShotActivSet can then reuse it.
        /// </summary>
        public void NonActivShotObj(int id)
        {
            shotObj[id].SetActive(false);
            int n = shotObj.Length;
            int inactiveCount = 0;
            for (int i = 0; i < n; i++) 
            {
                if (shotObj[i].activeSelf == false)
                {
                    inactiveCount++;
                }
            }

            if (inactiveCount >= n) 
            { 
                gameObject.SetActive(false);
            } 
        }

        /// <summary>
        /// Read by each child's ShotMover during setup.
        /// </summary>
        public float PlayerShotSpeed()
        {
            return speed;
        }
    }
}

namespace sufferingshot.StagePlayer
{
    public class PlayerTarget : MonoBehaviour
    {
        /// <summary>
        /// Found by object name in Start. It starts black at 100×100.
        /// </summary>
        Image raderImage;

        void Start()
        {
            raderImage = GameObject.Find("PlayerRader_Image").GetComponent<Image>();
            raderImage.color = Color.black;
            raderImage.rectTransform.sizeDelta = new Vector2(100, 100);
        }

        /// <summary>
        /// Turns white on every physics step while any Enemy collider overlaps.
        /// </summary>
        void OnTriggerStay(Collider other)
        {
            if (other.CompareTag("Enemy"))
            {
                raderImage.color = Color.white;
            }
        }

        /// <summary>
        /// Turns black when any Enemy leaves. If another enemy is still inside, the next
        /// OnTriggerStay sets white again.
        /// </summary>
        private void OnTriggerExit(Collider other)
        {
            if (other.CompareTag("Enemy"))
            {
                raderImage.color = Color.black;
            }
        }
    }
}

namespace sufferingshot.StagePlayer
{
    public class ShotMover : MonoBehaviour, IFixUpdateCheck
    {
        /// <summary>
        /// The same index the pattern gave this child's PlayerShotCollider.
        /// </summary>
        private int id;

        private float speed;

        private GameObject objParent;

        private Rigidbody rd;

        private Vector3 vec3;

        /// <summary>
        /// Example: if PlayerShotMove has length 4 and no null slot, Array.Resize replaces the
        /// array stored in the field with a length-5 copy, and this mover goes to index 4.
        /// Otherwise the first null slot is reused.
        /// </summary>
        public void ShotIFixSetting(int shotIndex) 
        { 
            id = shotIndex;

            rd = GetComponent<Rigidbody>();

            speed = GetComponentInParent<PlayerSotPattarn>().PlayerShotSpeed();
            vec3 = new Vector3(0f, 0f, speed);

            StageUpdateObsever stageUpdateObsever = GameObject.FindGameObjectWithTag("GameController").GetComponent<StageUpdateObsever>();
            int length = stageUpdateObsever.PlayerShotMove.Length;
            if (System.Array.IndexOf(stageUpdateObsever.PlayerShotMove, null) > -1)
            {
                stageUpdateObsever.PlayerShotMove[System.Array.IndexOf(stageUpdateObsever.PlayerShotMove, null)] = GetComponent<ShotMover>();
            }
            else
            {
                System.Array.Resize(ref stageUpdateObsever.PlayerShotMove, length + 1);
                stageUpdateObsever.PlayerShotMove[stageUpdateObsever.PlayerShotMove.Length - 1] = GetComponent<ShotMover>();
            }
        }

        private void GoStraightMove()
        {
            // Past z 5 the bullet is handed back to its pattern instead of being pushed further.
            // The velocity is world-space +z, the same axis this position check uses.
            if (gameObject.transform.position.z > 5f && gameObject.activeSelf) 
            {
                gameObject.GetComponentInParent<PlayerSotPattarn>().NonActivShotObj(id);
            }
            else
            {
                rd.velocity = vec3;
            }
        }

        /// <summary>
        /// Outside Battle, active bullets get zero velocity, so they freeze in place during pause
        /// or result and resume once Battle sends velocity again.
        /// </summary>
        public void FixMaster(StageModeSet stageMode)
        {
            if (stageMode == StageModeSet.Battle)
            {
                GoStraightMove();
            }
            else
            {
                if (!gameObject.activeSelf)
                {
                    return;
                }
                else
                {
                    rd.velocity = new Vector3(0f, 0f, 0f);
                }
            }
        }
    }
}

namespace sufferingshot.StagePlayer
{
    public class SkillMover : MonoBehaviour, IFixUpdateCheck
    {
        private float speed;

        private Rigidbody rd;

        private Vector3 vec3;

        /// <summary>
        /// Has to run before the first FixMaster call, because rd is assigned only here.
        /// </summary>
        public void SkillSpeedSet(float skillSpeed)
        {
            speed = skillSpeed;

            vec3 = new Vector3(0f, 0f, speed);
            rd = GetComponent<Rigidbody>();
        }

        private void NonAciveSkillSet()
        {
            // Skills are kept alive to z 10, twice as far as bullets.
            if (gameObject.transform.position.z > 10f && gameObject.activeSelf)
            {
                gameObject.SetActive(false);
            }
        }
        private void SkillMove()
        {
            if (gameObject.activeSelf)
            {
                rd.velocity = vec3;
            }
            else
            {
                return;
            }
            
        }

        /// <summary>
        /// In Battle the range check runs first, so a skill turned off here is skipped by SkillMove
        /// in the same step.
        /// </summary>
        public void FixMaster(StageModeSet stageMode)
        {
            if (stageMode == StageModeSet.Battle)
            {
                NonAciveSkillSet();
                SkillMove();
            }
            else
            {
                if (!gameObject.activeSelf)
                {
                    return;
                }
                else
                {
                    rd.velocity = new Vector3(0f, 0f, 0f);
                }
            }
        }
    }
}

namespace sufferingshot.StagePlayer
{
    public class BattleInputData : MonoBehaviour,IStageInputDataCheck
    {
        private float speed;
        private Vector3 vec3;
        private PlayerMover playerMove;
        private CameraChange cameraChange;
        private PlayerShotObsever shotObsever;
        private PlayerSkillObsever skillObsever;

        [SerializeField]
        private StageObserve _stageObserve;
        /// <summary>
        /// Set from outside through StageModeChek. It decides whether each action moves the player,
        /// drives a menu, or does nothing.
        /// </summary>
        private StageModeSet stageMode;

        private int skillId;
        private int speedId;
        /// <summary>
        /// Starts true, which matches the camera depths CameraChange sets in its own Start.
        /// </summary>
        private bool tpsMode;

        private void Start()
        {
            tpsMode = true;
            playerMove = GetComponent<PlayerMover>();
            cameraChange = GetComponent<CameraChange>();
            shotObsever = GetComponent<PlayerShotObsever>();
            skillObsever = GetComponent<PlayerSkillObsever>();
        }

        public void StageModeChek(StageModeSet mode)
        {
            stageMode = mode;
        }

        public void SelectSkillCheck(int id)
        {
            skillId = id;
        }
        /// <summary>
        /// Ids 0 to 3 map to speeds 6.5, 10.5, 14.5 and 18.5. Any other id still overwrites speedId
        /// but leaves speed unchanged. Until the first call, speed is 0 and movement does nothing.
        /// </summary>
        public void PlayerSpeedCheck(int id)
        {
            speedId = id;

            switch (speedId)
            {
                case 0: speed = 6.5f;
                    break;
                case 1: speed = 10.5f;
                    break;
                case 2: speed = 14.5f;
                    break;
                case 3: speed = 18.5f;
                    break;
                default:
                    return;
            }
        }

        public void InputDataSet(string keyname)
        {
            KeyNameCheck(keyname);
        }

        private void KeyNameCheck(string name)
        {
            switch (name)
            {
                // Example at speed 10.5: in TPS view MoveUp gives (0, 10.5, 0); in the other view
                // it gives (0, 0, 10.5). Each move case overwrites vec3, so with several
                // directions held the last one sent in a poll wins, which is MoveLeft given
                // PlayerKeyInput's order.
                case "MoveUp":
                    if (stageMode == StageModeSet.Battle)
                    {
                        if (tpsMode)
                        {
                            vec3 = new Vector3(0f, speed, 0f);
                            playerMove.MoveDataSetting(vec3);
                        }
                        else
                        {
                            vec3 = new Vector3(0f, 0f, speed);
                            playerMove.MoveDataSetting(vec3);
                        }
                    }
                    else if (stageMode == StageModeSet.Pause)
                    {
                        _stageObserve.StageMenuListSelect(-1);
                    }
                    else if(stageMode == StageModeSet.GameOver)
                    {
                        _stageObserve.GameOverListSelect(0);
                    }
                    break;

                case "MoveDown":
                    if (stageMode == StageModeSet.Battle)
                    {
                        if (tpsMode)
                        {
                            vec3 = new Vector3(0f, -speed, 0f);
                            playerMove.MoveDataSetting(vec3);
                        }
                        else
                        {
                            vec3 = new Vector3(0f, 0f, -speed);
                            playerMove.MoveDataSetting(vec3);
                        }
                    }
                    else if (stageMode == StageModeSet.Pause)
                    {
                        _stageObserve.StageMenuListSelect(1);
                    }
                    else if (stageMode == StageModeSet.GameOver)
                    {
                        _stageObserve.GameOverListSelect(1);
                    }
                    break;

                case "MoveRight":
                    if (stageMode == StageModeSet.Battle)
                    {
                        vec3 = new Vector3(speed, 0f, 0f);
                        playerMove.MoveDataSetting(vec3);
                    }
                    else if (stageMode == StageModeSet.Pause)
                    {
                        _stageObserve.LastMenuSelect(false);
                    }
                    break; 

                case "MoveLeft":
                    if (stageMode == StageModeSet.Battle)
                    {
                        vec3 = new Vector3(-speed, 0f, 0f);
                        playerMove.MoveDataSetting(vec3);
                    }
                    else if (stageMode == StageModeSet.Pause)
                    {
                        _stageObserve.LastMenuSelect(true);
                    }
                    break;

                // Resends the last movement vector along with the volley, so PlayerMover re-runs
                // its range clamp.
                case "Shot":
                    if (stageMode == StageModeSet.Battle)
                    {
                        playerMove.MoveDataSetting(vec3);
                        shotObsever.ShotActivSet();
                    }
                    else if (stageMode == StageModeSet.Pause)
                    {
                        _stageObserve.StageMenuAcceptCheck();
                    }
                    else if(stageMode == StageModeSet.GameOver)
                    {
                        _stageObserve.GameOverAcceptCheck();
                    }
                    else if(stageMode == StageModeSet.Result)
                    {
                        _stageObserve.HomeSceneNext();
                    }
                    
                    break;

                // Acts in any mode, but PlayerKeyInput sends Skill only in Battle.
                case "Skill":
                    skillObsever.SkillActivSet(skillId);
                    break;

                case "Camera":
                    tpsMode = !tpsMode;
                    cameraChange.CameraEyeChange(tpsMode);
                    break;

                // Does not change skillId here. It asks StageObserve to select the other skill,
                // and skillId changes only through SelectSkillCheck.
                case "SkillSet":
                    if (skillId == 0)
                    {
                        _stageObserve.GetSelectSkillId(1);
                    }
                    else
                    {
                        _stageObserve.GetSelectSkillId(0);
                    }
                    break;

                // Cycles 0→1→2→3→0. speed itself changes only when PlayerSpeedCheck is called.
                case "Speed":
                    speedId++;
                    if (speedId > 3)
                    {
                        speedId = 0;
                    }
                    _stageObserve.GetPlayerSpeedChange(speedId);
                    break;

                // Battle goes to Pause and Pause goes to Lift. Other modes ignore Start.
                case "Start":
                    if (stageMode== StageModeSet.Battle)
                    {
                        _stageObserve.GetStageMode(StageModeSet.Pause);
                    }
                    else if(stageMode == StageModeSet.Pause)
                    {
                        _stageObserve.GetStageMode(StageModeSet.Lift);
                    }
                    break;

                case "Stop":
                    vec3 = new Vector3(0f, 0f, 0f);
                    playerMove.MoveDataSetting(vec3);
                    break;

                default:
                    break;
            }
        }
    }
}

namespace sufferingshot.StagePlayer
{
    public class CameraChange : MonoBehaviour
    {
        [SerializeField]
        private Camera tpsCam;
        [SerializeField]
        private Camera stgCam;

        private bool tpsMode;
        /// <summary>
        /// Counts every switch, including calls that pick the view already shown.
        /// </summary>
        private int count;

        void Start()
        {
            stgCam.depth = -10;
            tpsCam.depth = 10;
        }

        /// <summary>
        /// The camera with the higher depth draws last, so the one set to 10 is the visible view.
        /// Returns the mode just applied.
        /// </summary>
        public bool CameraEyeChange(bool change)
        {
            
            if(change)
            {
                stgCam.depth = -10;
                tpsCam.depth = 10;
                tpsMode = true;
            }
            else
            {
                stgCam.depth = 10;
                tpsCam.depth = -10;
                tpsMode = false;
            }
            count++;
            return tpsMode;
        }

        public int ChangeCount()
        {
            return count;
        }
    }

}

namespace sufferingshot.StagePlayer
{
    public class PlayerCollider : MonoBehaviour
    {
        private AudioSource audioSource;

        [SerializeField]
        private AudioClip clash;
        [SerializeField]
        private AudioClip clear;

        PlayerObsever playerObsever;

        private void Start()
        {
            playerObsever = GetComponent<PlayerObsever>();

            audioSource = GetComponent<AudioSource>();
        }

        /// <summary>
        /// Damage is negated so that PlayerHpDataChange receives a change amount: damage 30 becomes
        /// -30.
        /// </summary>
        public void CheckDamageData(float damage)
        {
            audioSource.PlayOneShot(clash);

            playerObsever.PlayerHpDataChange(-damage);
        }

        private void OnTriggerEnter(Collider other)
        {
            // Same guard as in the shot collider: the clear point's component must exist before
            // its method is called.
            if (other.CompareTag("ClearFeild") && other.TryGetComponent<StageClearPoint>(out _))
            {
                audioSource.PlayOneShot(clear);

                other.GetComponent<StageClearPoint>().StageClearCheckPoint();
            }
        }
    }
}

namespace sufferingshot.StagePlayer
{
    public class PlayerKeyInput : MonoBehaviour,IUpdateInput
    {
        private StageModeSet stageMode;

        private Rewired.Player player0;
        
        private BattleInputData battleInput;
        
        /// <summary>
        /// Turns off the Default map and turns on the Battle map. Every mode below reads its
        /// actions from that one map.
        /// </summary>
        private void Start()
        {
            battleInput = GetComponent<BattleInputData>();

            player0 = ReInput.players.GetPlayer(0);
            player0.controllers.maps.SetMapsEnabled(false, "Default");
            player0.controllers.maps.SetMapsEnabled(true, "Battle");
        }

        public void StageModeChek(StageModeSet mode)
        {
            stageMode = mode;
        }

        /// <summary>
        /// In Battle, movement and Shot use GetButton and fire on every call while held. Toggles
        /// use GetButtonDown, so one press gives one action. Stop is sent last, only when no
        /// direction is held, so it zeroes vec3 without cancelling a move sent in the same call.
        /// </summary>
        public void InputMaster()
        {
            if (stageMode == StageModeSet.Battle)
            {
                if (player0.GetButton("MoveUp"))
                {
                    battleInput.InputDataSet("MoveUp");
                }

                if (player0.GetButton("MoveDown"))
                {
                    battleInput.InputDataSet("MoveDown");
                }

                if (player0.GetButton("MoveRight"))
                {
                    battleInput.InputDataSet("MoveRight");
                }

                if (player0.GetButton("MoveLeft"))
                {
                    battleInput.InputDataSet("MoveLeft");
                }

                if (player0.GetButton("Shot"))
                {
                    battleInput.InputDataSet("Shot");
                }

                if (player0.GetButtonDown("Skill"))
                {
                    battleInput.InputDataSet("Skill");
                }


                if (player0.GetButtonDown("Camera"))
                {
                    battleInput.InputDataSet("Camera");
                }

                if (player0.GetButtonDown("SkillSet"))
                {
                    battleInput.InputDataSet("SkillSet");
                }

                if (player0.GetButtonDown("Speed"))
                {
                    battleInput.InputDataSet("Speed");
                }

                if (player0.GetButtonDown("Start"))
                {
                    battleInput.InputDataSet("Start");
                }

                if (!player0.GetButton("MoveUp") && !player0.GetButton("MoveDown") && !player0.GetButton("MoveRight") && !player0.GetButton("MoveLeft"))
                {
                    battleInput.InputDataSet("Stop");
                }
            }
            else if(stageMode == StageModeSet.Start)
            {
                battleInput.InputDataSet("Stop");
            }
            else if(stageMode == StageModeSet.Pause)
            {
                // Stop is sent first on each call. Menu steps then use GetButtonDown, so one press
                // moves the cursor by exactly one entry.
                battleInput.InputDataSet("Stop");
                if (player0.GetButtonDown("MoveUp"))
                {
                    battleInput.InputDataSet("MoveUp");
                }

                if (player0.GetButtonDown("MoveDown"))
                {
                    battleInput.InputDataSet("MoveDown");
                }

                if (player0.GetButtonDown("MoveRight"))
                {
                    battleInput.InputDataSet("MoveRight");
                }

                if (player0.GetButtonDown("MoveLeft"))
                {
                    battleInput.InputDataSet("MoveLeft");
                }

                if (player0.GetButtonDown("Shot"))
                {
                    battleInput.InputDataSet("Shot");
                }
                if (player0.GetButtonDown("Start"))
                {
                    battleInput.InputDataSet("Start");
                }
            }
            else if (stageMode == StageModeSet.Lift)
            {
                // Nothing is sent here, so vec3 keeps its last value. PlayerMover still zeroes
                // velocity because the mode is not Battle.
                ;
            }
            else if (stageMode == StageModeSet.GameOver)
            {
                battleInput.InputDataSet("Stop");
                if (player0.GetButtonDown("MoveUp"))
                {
                    battleInput.InputDataSet("MoveUp");
                }

                if (player0.GetButtonDown("MoveDown"))
                {
                    battleInput.InputDataSet("MoveDown");
                }

                // BattleInputData handles MoveRight and MoveLeft only in Battle and Pause, so
                // these have no effect in GameOver.
                if (player0.GetButtonDown("MoveRight"))
                {
                    battleInput.InputDataSet("MoveRight");
                }

                if (player0.GetButtonDown("MoveLeft"))
                {
                    battleInput.InputDataSet("MoveLeft");
                }

                if (player0.GetButtonDown("Shot"))
                {
                    battleInput.InputDataSet("Shot");
                }
            }
            else if (stageMode == StageModeSet.Result)
            {
                battleInput.InputDataSet("Stop");
                // Uses GetButton, so holding Shot calls HomeSceneNext on every poll while the
                // button stays down.
                if (player0.GetButton("Shot"))
                {
                    battleInput.InputDataSet("Shot");
                }
            }
        }
    }
}

namespace sufferingshot.StagePlayer
{
    public class PlayerMover : MonoBehaviour,IFixUpdateCheck
    {
        /// <summary>
        /// These define a box centered on the origin: x stays within ±xRange, and likewise for y
        /// and z.
        /// </summary>
        [SerializeField]
        private float xRange;
        [SerializeField]
        private float yRange;
        [SerializeField]
        private float zRange;

        private GameObject obj;

        private Rigidbody rd;
        private Vector3 vec3;

        private void Start()
        {
            // The Rigidbody that moves belongs to PlayerObsever.PlayerObject, which may not be the
            // object this script sits on.
            obj = GetComponent<PlayerObsever>().PlayerObject;
            rd = obj.GetComponent<Rigidbody>();
        }

        public void MoveDataSetting(Vector3 vector3)
        {
            vec3 = vector3;
            MoveRange();
        }

        /// <summary>
        /// Example with xRange 8: a position of x 8.3 snaps to 8. Each axis is clamped on its own.
        /// </summary>
        private void MoveRange()
        {
            if (obj.transform.position.x < -xRange)
            {
                obj.transform.position = new Vector3(-xRange, obj.transform.position.y, obj.transform.position.z);
            }
            if (xRange < obj.transform.position.x)
            {
                obj.transform.position = new Vector3(xRange, obj.transform.position.y, obj.transform.position.z);
            }
            if (yRange < obj.transform.position.y)
            {
                obj.transform.position = new Vector3(obj.transform.position.x, yRange, obj.transform.position.z);
            }
            if (obj.transform.position.y < -yRange)
            {
                obj.transform.position = new Vector3(obj.transform.position.x, -yRange, obj.transform.position.z);
            }
            if (zRange < obj.transform.position.z)
            {
                obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y, zRange);
            }
            if (obj.transform.position.z < -zRange)
            {
                obj.transform.position = new Vector3(obj.transform.position.x, obj.transform.position.y, -zRange);
            }
        }

        public void FixMaster(StageModeSet stageMode)
        {
            if (stageMode == StageModeSet.Battle)
            {
                // When obj is outside the box on an axis, vec3 is rebuilt from the current
                // Rigidbody velocity with that axis zeroed. The rebuilt vec3 stays until the next
                // MoveDataSetting.
                if (obj.transform.position.x < -xRange || xRange < obj.transform.position.x)
                {
                    vec3 = new Vector3(0f, rd.velocity.y, rd.velocity.z);
                }
                if (obj.transform.position.y < -yRange || yRange < obj.transform.position.y)
                {
                    vec3 = new Vector3(rd.velocity.x, 0f, rd.velocity.z);
                }
                if (obj.transform.position.z < -zRange || zRange < obj.transform.position.z)
                {
                    vec3 = new Vector3(rd.velocity.x, rd.velocity.y, 0f);
                }

                rd.velocity = vec3;
            }
            else
            {
                // vec3 is left as it was, so the stored input is applied again only after Battle
                // resumes and a new vector arrives or FixMaster runs.
                rd.velocity = new Vector3(0f, 0f, 0f);
            }
        }
    }
}

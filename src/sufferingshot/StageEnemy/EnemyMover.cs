/*
 * Moves an enemy by building a velocity vector, vec3, in InputMaster and writing it to the
 * Rigidbody in FixMaster, but only while the stage is in Battle mode. moveId picks the pattern: 0
 * and 1 go straight, 2 and 3 drift sideways, and 4 to 7 move vertically. When the enemy passes
 * modeChangePosition.z, LimitMove clears moveCheck and raises limitMoveStop. The boss pattern
 * classes read that flag through LimitMoveChecking to start attacking. A boss then keeps moving
 * with the vector set by BossMoveSetting, so vec3 is shared by the per-frame builders, the boss
 * setter and the physics step.
 */
using OriginalInterface;
using sufferingshot.SystemControll;
using UnityEngine;

namespace sufferingshot.StageEnemy
{
    public class EnemyMover : MonoBehaviour ,IUpdateInput ,IFixUpdateCheck
    {
        /// <summary>
        /// 敵が動く設定変数
        /// </summary>
        [SerializeField]
        private int moveId; //移動のパターン番号

        /// <summary>
        /// 移動の変化限界のポジション
        /// </summary>
        [SerializeField]
        private Vector3 modeChangePosition;

        /// <summary>
        /// 入れる変数
        /// </summary>
        private Vector3 vec3;

        /// <summary>
        /// 移動スピード
        /// </summary>
        private float moveSpeed = 5.5f;

        /// <summary>
        /// Fetched in Start. Every velocity write in this class goes through it.
        /// </summary>
        private Rigidbody rd;

        /// <summary>
        /// 移動が止まったか
        /// </summary>
        private bool limitMoveStop;

        //----------------------------------------------------
        /// <summary>
        /// 真ん中に
        /// </summary>
        //----------------------------------------------------
        [SerializeField]
        private bool moveCheck;

        //----------------------------------------------------------
        /// <summary>
        /// ボスのための変数
        /// </summary>
        //----------------------------------------------------------
        [SerializeField]
        private bool bossModeCheck;
        [SerializeField]
        private bool batteryModeCheck;
        /// <summary>
        /// Sweep direction on x for BossMoveSetting: true heads toward -x. It flips only when x
        /// passes -2 or 2, so the value holds while the boss is between them.
        /// </summary>
        private bool limitXCheck;
        /// <summary>
        /// Vertical drift direction for boss mode 2: true heads down. It flips at the bounds taken
        /// from modeChangePosition.y.
        /// </summary>
        private bool limitYCheck;

        private void Start()
        {
            // Default straight vector at the default speed. If SpeedSet runs before Start, this
            // line replaces the downward start vector that SpeedSet gives id 6.
            vec3 = new Vector3(0.0f, 0.0f, -moveSpeed);
            rd = GetComponent<Rigidbody>();
        }

        //真っすぐに移動する
        private void StraightMoveCheck()
        {
            // Acts only while moveCheck is set. Ids 0 and 1 both build the same -z vector, and any
            // other id leaves vec3 as it is.
            if (moveCheck && this.gameObject.activeSelf)
            {
                switch (moveId)
                {
                    case 0:
                        vec3 = new Vector3(0.0f, 0.0f, -moveSpeed);
                        break;

                    case 1:
                        vec3 = new Vector3(0.0f, 0.0f, -moveSpeed);
                        break;


                    default:
                        break;
                }


            }
        }

        //真っすぐ移動パターン
        private void StraightMovePattern()
        {
            if (moveCheck && this.gameObject.activeSelf)
            {
                rd.velocity = vec3;
            }
        }

        //上下に移動する
        private void VerMoveCheck()
        {
            if (gameObject.activeSelf)
            {
                switch (moveId)
                {
                    case 4:
                        // The enemy travels toward -z, so it keeps a straight course until it
                        // drops below z 9 and only then climbs. For example, at z 12 the vector is
                        // (0, 0, -5.5), and at z 8.9 it is (0, 0.7, -5.5).
                        if (gameObject.transform.position.z < 9f)
                        {
                            vec3 = new Vector3(0.0f, 0.7f, -moveSpeed);
                        }
                        else
                        {
                            vec3 = new Vector3(0.0f, 0.0f, -moveSpeed);
                        }
                        break;

                    case 5:
                        if (gameObject.transform.position.z < 9f)
                        {
                            vec3 = new Vector3(0.0f, -0.7f, -moveSpeed);
                        }
                        else
                        {
                            vec3 = new Vector3(0.0f, 0.0f, -moveSpeed);
                        }
                        break;

                    case 6:
                        // Bounces between y 1.8 and -1.8. Between the bounds no branch runs, so
                        // vec3 keeps its last vertical direction until the other bound is crossed.
                        // An enemy that starts inside the band with a y speed of 0 stays level.
                        if (gameObject.transform.position.y > 1.8)
                        {
                            vec3 = new Vector3(0.0f, -2.0f, -moveSpeed);
                        }
                        else if (gameObject.transform.position.y < -1.8)
                        {
                            vec3 = new Vector3(0.0f, 2.0f, -moveSpeed);
                        }
                        break;

                    case 7:
                        if (gameObject.transform.position.y > 1.8)
                        {
                            vec3 = new Vector3(0.0f, -2.0f, -moveSpeed);
                        }
                        else if (gameObject.transform.position.y < -1.8)
                        {
                            vec3 = new Vector3(0.0f, 2.0f, -moveSpeed);
                        }
                        break;
                }
            }
        }

        //上下移動パターン
        private void VerMovePattarn()
        {
            if (gameObject.activeSelf)
            {
                rd.velocity = vec3;
            }
        }

        //横に移動する
        private void HoriMoveCheck()
        {
            if (gameObject.activeSelf)
            {
                switch (moveId)
                {
                    case 2:
                        // Ids 2 and 3 drift sideways at 2 per second once z is below 1.8: +x for
                        // id 2 and -x for id 3.
                        if (gameObject.transform.position.z < 1.8)
                        {
                            vec3 = new Vector3(2.0f, 0.0f, -moveSpeed);
                        }
                        else
                        {
                            vec3 = new Vector3(0.0f, 0.0f, -moveSpeed);
                        }
                        break;
                    case 3:
                        if (gameObject.transform.position.z < 1.8)
                        {
                            vec3 = new Vector3(-2.0f, 0.0f, -moveSpeed);
                        }
                        else
                        {
                            vec3 = new Vector3(0.0f, 0.0f, -moveSpeed);
                        }
                        break;
                }
            }
        }

        //横移動パターン
        private void HoriMovePattarn()
        {
            if (gameObject.activeSelf)
            {
                rd.velocity = vec3;
            }
        }

        //移動制限
        private void LimitMove()
        {
            // Every branch has the same effect, and the last one covers any id and any battery
            // setting. So the result depends only on moveCheck, the active state and z. For
            // example, with modeChangePosition.z of 3, an enemy at z 2.9 stops pattern movement
            // and raises limitMoveStop.
            if(moveCheck && moveId == 0 && gameObject.transform.position.z < modeChangePosition.z && this.gameObject.activeSelf && !batteryModeCheck)
            {
                moveCheck = false;
                limitMoveStop = true;
                return;
            }
            
            if(moveCheck && moveId == 0 && gameObject.transform.position.z < modeChangePosition.z && this.gameObject.activeSelf && batteryModeCheck)
            {
                moveCheck = false;
                limitMoveStop = true;
                return;
            }
            
            if (moveCheck && moveId == 1 && gameObject.transform.position.z < modeChangePosition.z && this.gameObject.activeSelf && batteryModeCheck)
            {
                moveCheck = false;
                limitMoveStop = true;
                return;
            }

            if (moveCheck && gameObject.transform.position.z < modeChangePosition.z && this.gameObject.activeSelf)
            {
                moveCheck = false;
                limitMoveStop = true;
            }
        }

        /// <summary>
        /// 移動スピードの変数
        /// </summary>
        public void SpeedSet(int id, float speed)
        {
            // Stores the pattern and speed. Only id 6 gets a ready-made vector, moving down at 2,
            // so its bounce starts at once. For the other ids, InputMaster rebuilds vec3 with the
            // new speed on its next call.
            moveId = id;
            moveSpeed = speed;
            switch(moveId)
            {
                case 6:
                    vec3 = new Vector3(0.0f, -2.0f, -moveSpeed);
                    break;
            }
        }

        //移動制限かかったかの確認
        public bool LimitMoveChecking()
        {
            return limitMoveStop;
        }

        /// <summary>
        /// Keeps moveCheck and limitMoveStop opposite. Passing true restarts pattern movement and
        /// clears the stop. Passing false halts the pattern and marks it stopped.
        /// </summary>
        public void MoveChangeSet(bool set)
        {
            moveCheck = set;
            limitMoveStop = !set;
        }

        /// <summary>
        /// Has an effect only on objects with bossModeCheck set. Mode 0 hovers, mode 1 sweeps along
        /// x between -2 and 2 at moveSpeed, and mode 2 adds a slow vertical drift of 0.5. Any other
        /// id leaves vec3 unchanged. FixMaster applies the result only after the entry stop.
        /// </summary>
        public void BossMoveSetting(int id)
        {
            if (bossModeCheck)
            {
                switch (id)
                {
                    case 0:
                        vec3 = new Vector3(0.0f, 0.0f, 0.0f);
                        break;
                    case 1:
                        // Example: at x 2.1 the flag becomes true and vec3.x is -moveSpeed. Moving
                        // left through 0 keeps that direction until x falls below -2.
                        if (gameObject.transform.position.x < -2.0f)
                        {
                            limitXCheck = false;
                        }
                        else if (gameObject.transform.position.x > 2.0f)
                        {
                            limitXCheck = true;
                        }

                        if (limitXCheck)
                        {
                            vec3 = new Vector3(-moveSpeed, 0.0f, 0.0f);
                        }
                        else
                        {
                            vec3 = new Vector3(moveSpeed, 0.0f, 0.0f);
                        }
                        break;
                    case 2:
                        if (gameObject.transform.position.x < -2.0f)
                        {
                            limitXCheck = false;
                        }
                        else if (gameObject.transform.position.x > 2.0f)
                        {
                            limitXCheck = true;
                        }

                        // The vertical bounds are not symmetric. The top is modeChangePosition.y
                        // and the bottom is -(y - 2). With y of 3, the boss turns down above 3 and
                        // up below -1.
                        if (gameObject.transform.position.y > modeChangePosition.y)
                        {
                            limitYCheck = true;
                        }
                        else if (gameObject.transform.position.y < -(modeChangePosition.y - 2.0f))
                        {
                            limitYCheck = false;
                        }

                        if (limitXCheck == true && limitYCheck == true)
                        {
                            vec3 = new Vector3(-moveSpeed, -0.5f, 0.0f);
                        }
                        else if ((limitXCheck == true && limitYCheck == false))
                        {
                            vec3 = new Vector3(-moveSpeed, 0.5f, 0.0f);
                        }
                        else if ((limitXCheck == false && limitYCheck == true))
                        {
                            vec3 = new Vector3(moveSpeed, -0.5f, 0.0f);
                        }
                        else 
                        {
                            vec3 = new Vector3(moveSpeed, 0.5f, 0.0f);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Runs all three builders on every call. Each one acts only on its own ids, so at most one
        /// writes vec3. The vertical and sideways builders run even when moveCheck is false, so
        /// they rewrite vec3 whenever moveId is 2 to 7.
        /// </summary>
        public void InputMaster()
        {
            StraightMoveCheck();
            VerMoveCheck();
            HoriMoveCheck();
        }

        /// <summary>
        /// Called from the physics step with the stage mode. Any mode other than Battle zeroes the
        /// velocity, whatever the movement state.
        /// </summary>
        public void FixMaster(StageModeSet stageMode)
        {
            if (stageMode == StageModeSet.Battle)
            {
                if (moveCheck == true)
                {
                    switch (moveId)
                    {
                        case 0:
                            StraightMovePattern();
                            break;

                        case 1:
                            StraightMovePattern();
                            break;

                        case 2:
                            HoriMovePattarn();
                            break;

                        case 3:
                            HoriMovePattarn();
                            break;

                        case 4:
                            VerMovePattarn();
                            break;

                        case 5:
                            VerMovePattarn();
                            break;

                        case 6:
                            VerMovePattarn();
                            break;

                        case 7:
                            VerMovePattarn();
                            break;
                    }
                    // Runs after the velocity is set, so a stop detected here takes effect on the
                    // next call.
                    LimitMove();
                }
                else if (moveCheck == false && !bossModeCheck)
                {
                    // Ordinary enemies stay still once their pattern has ended.
                    rd.velocity = new Vector3(0.0f, 0.0f, 0.0f);
                }
                else if (moveCheck == false && bossModeCheck)
                {
                    // A boss moves with the BossMoveSetting vector only after its entry pattern
                    // has stopped.
                    if (gameObject.activeSelf && limitMoveStop)
                    {
                        rd.velocity = vec3;
                    }
                }
            }
            else
            {
                rd.velocity = new Vector3(0.0f, 0.0f, 0.0f);
            }

        }
    }
}

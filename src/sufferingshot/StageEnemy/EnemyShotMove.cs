/*
 * Moves a pooled enemy bullet and deals its damage when it touches the player. In Start the bullet
 * registers itself in StageUpdateObsever.EnemyShotMoves, so the observer can call FixMaster on
 * each physics step. EnemyShotSetting and ShotSpeedSet supply the pattern id, damage and speed. In
 * Battle mode, FixMaster applies vec3 and then recomputes it for the pattern. The bullet
 * deactivates itself once it is past z -5 or after it hits the player, which leaves it free for
 * reuse.
 */
using sufferingshot.StagePlayer;
using sufferingshot.SystemControll;
using OriginalInterface;
using UnityEngine;

namespace sufferingshot.StageEnemy
{
    public class EnemyShotMove : MonoBehaviour ,IFixUpdateCheck
    {

        /// <summary>
        /// 弾に設定する番号
        /// </summary>
        [SerializeField]
        private int id;

        /// <summary>
        /// 弾の攻撃力
        /// </summary>
        [SerializeField]
        private float atk;

        /// <summary>
        /// 弾のスピードのための変数
        /// </summary>
        [SerializeField]
        private float speed;

        /// <summary>
        /// Ridgitbody入れるための変数
        /// </summary>
        [SerializeField]
        private Rigidbody rd;

        /// <summary>
        /// 移動動作のための変数
        /// </summary>
        [SerializeField]
        private Vector3 vec3;


        private void Start()
        {
            rd = GetComponent<Rigidbody>();
            StageUpdateObsever stageUpdateObsever = GameObject.FindGameObjectWithTag("GameController").GetComponent<StageUpdateObsever>();
            int length = stageUpdateObsever.EnemyShotMoves.Length;

            // Reuses the first empty slot, or else grows the array by one. For example, [a, null,
            // b] puts this bullet at index 1, while [a, b] becomes length 3 with the bullet at
            // index 2.
            if (System.Array.IndexOf<EnemyShotMove>(stageUpdateObsever.EnemyShotMoves,null) > -1)
            {
                stageUpdateObsever.EnemyShotMoves[System.Array.IndexOf<EnemyShotMove>(stageUpdateObsever.EnemyShotMoves, null)] = this.GetComponent<EnemyShotMove>();
            }
            else
            {
                System.Array.Resize<EnemyShotMove>(ref stageUpdateObsever.EnemyShotMoves, length + 1);
                stageUpdateObsever.EnemyShotMoves[stageUpdateObsever.EnemyShotMoves.Length - 1] = this.GetComponent<EnemyShotMove>();
            }
        }

        /// <summary>
        /// 弾の設定の初期設定
        /// </summary>
        public void EnemyShotSetting(int patternId,float shotAtk,float shotSpeed)
        {
            id = patternId;
            atk = shotAtk;
            speed = shotSpeed;
        }

        /// <summary>
        /// 攻撃用弾のまっすぐ行く処理
        /// </summary>
        private void GoStraightMove()
        {
            // Below z -5 the bullet is hidden instead of moved. The velocity applied here is the
            // vector chosen by ShotMovePatternCheck on the previous call, because FixMaster runs
            // this step first.
            if (gameObject.transform.position.z < -5f && gameObject.activeSelf)
            {
                this.gameObject.SetActive(false);
            }
            else
            {
                rd.velocity = vec3;
            }
        }

        /// <summary>
        /// 移動のパターン番号から制限する処理
        /// </summary>
        private void ShotMovePatternCheck()
        {
            // Id 0 flies straight toward -z. Id 1 bounces between y 2.5 and -0.5 at 3 per second,
            // keeping its last vertical direction while between them. Other ids leave vec3
            // unchanged.
            switch (id)
            {
                case 0:
                    vec3 = new Vector3(0.0f, 0.0f, -speed);
                    break;

                case 1:
                    if (gameObject.transform.position.y > 2.5f)
                    {
                        vec3 = new Vector3(0.0f, -3.0f, -speed);
                    }
                    else if (gameObject.transform.position.y < -0.5f)
                    {
                        vec3 = new Vector3(0.0f, 3.0f, -speed);
                    }
                    break;
            }
        }

        /// <summary>
        /// 弾のスピード変更用関数
        /// </summary>
        public void ShotSpeedSet(float shotSpeed)
        {
            // Rebuilds the vector right away so a reactivated bullet starts with the new speed. Id
            // 1 always starts heading down.
            speed = shotSpeed;
            switch (id)
            {
                case 0:
                    vec3 = new Vector3(0.0f, 0.0f, -speed);
                    break;

                case 1:
                    vec3 = new Vector3(0.0f, -3.0f, -speed);
                    break;
            }
        }

        public void FixMaster(StageModeSet stageMode)
        {
            if(stageMode == StageModeSet.Battle)
            {
                GoStraightMove();
                ShotMovePatternCheck();
            }
            else
            {
                // Outside Battle, inactive bullets are skipped and active ones are frozen in
                // place.
                if (!this.gameObject.activeSelf)
                {
                    return;
                }
                else
                {
                    rd.velocity = new Vector3(0.0f, 0.0f, 0.0f);
                }
            }
        }

        private void OnTriggerEnter(Collider other)
        {
            if (other.CompareTag("Player"))
            {
                if(other.TryGetComponent(out PlayerCollider player))
                {
                    // Passes this bullet's stored damage to the player, then hides the bullet so
                    // its pool slot can fire again.
                    other.GetComponent<PlayerCollider>().CheckDamageData(atk);
                    {
                        this.gameObject.SetActive(false);
                    }
                }
            }
        }

    }
}

/*
 * Scrolls this object toward negative z at a fixed speed on each InputMaster call. Once it reaches
 * moveStopPosition, the object is put back at (0, 0, 50) so the movement starts over. The
 * stopCheck flag hands over from moving to resetting, and both happen within a single call.
 */
using UnityEngine;
using OriginalInterface;
namespace sufferingshot.SystemControll
{
    /// <summary>
    /// 背景下降の制御を行っている
    /// </summary>
    public class FieldMove : MonoBehaviour, IUpdateInput
    {
        /// <summary>
        /// 移動量
        /// </summary>
        [SerializeField]
        private float speed;
        /// <summary>
        /// 移動を終了する座標
        /// </summary>
        [SerializeField]
        private float moveStopPosition;
        /// <summary>
        /// FildObjが画面から消えた後上にワープし、戻すまでの時間
        /// </summary>
        [SerializeField]
        private float riverTime;
        /// <summary>
        /// 移動を終了。FildObjを上にワープさせるために必要な状態確認
        /// </summary>
        private bool stopCheck;
        public void InputMaster()
        {
            FieldMoverData();
            // This runs right after the move step, so a stop detected there becomes the jump in
            // the same call.
            RiverField();
        }
        /// <summary>
        /// FieldObjが指定した座標まで決められた速度で下に移動する。
        /// </summary>
        private void FieldMoverData()
        {
            if (!stopCheck)
            {
                if (gameObject.transform.position.z <= moveStopPosition)
                {
                    stopCheck = !stopCheck;
                }
                else
                {
                    // The step is scaled by frame time: speed 10 at 0.02 seconds per frame moves
                    // 0.2 units per call.
                    gameObject.transform.position -= new Vector3(0, 0, speed) * Time.deltaTime;
                }
            }
        }
        /// <summary>
        /// 画面から退場したFiledobjを上にワープさせる。
        /// </summary>
        private void RiverField()
        {
            if (stopCheck)
            {
                gameObject.transform.position = new Vector3(0, 0, 50);
                stopCheck = !stopCheck;
            }
        }
    }  
}

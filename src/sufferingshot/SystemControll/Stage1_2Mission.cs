using OriginalInterface;
using sufferingshot.StageEnemy;
using sufferingshot.StagePlayer;
using TMPro;
using UnityEngine;

namespace sufferingshot.SystemControll
{
    /// <summary>
    /// Stage 1-2 missions. The logic is the same as Stage 1-1, but the enemy kill target defaults
    /// to 3.
    /// </summary>
    public class Stage1_2Mission : MonoBehaviour, IMissionSelect
    {
        [SerializeField]
        private int mission1SetScore = 15;

        [SerializeField]
        private int mission2SetScore = 5000;

        [SerializeField]
        private int mission3SetScore = 3;

        /// <summary>
        /// Each flag latches true once its target is reached and is never reset.
        /// </summary>
        private bool misiion1;
        private bool misiion2;
        private bool misiion3;

        //後ろを振り返る回数を見ているクラス
        [SerializeField]
        private CameraChange cameraChange;

        //UIで表示させるTMP
        [SerializeField]
        private TextMeshProUGUI m1Text;
        [SerializeField]
        private TextMeshProUGUI m2Text;
        [SerializeField]
        private TextMeshProUGUI m3Text;

        //ステージ概要管理しているの持ってくる
        private StageObserve stageObserve;       

        private void Start()
        {
            // A StageObserve component must be on the same GameObject. The labels show "0/target"
            // until the first check.
            stageObserve = GetComponent<StageObserve>();
            m1Text.text = "0/" + mission1SetScore.ToString();
            m2Text.text = "0/" + mission2SetScore.ToString();
            m3Text.text = "0/" + mission3SetScore.ToString();
        }

        public bool MissionOne()
        {
            int changeData = cameraChange.ChangeCount();
            // The label follows the count while it is below the target, and is written one final
            // time when the target is first reached.
            if (changeData < mission1SetScore)
            {
                m1Text.text = changeData.ToString() + "/" + mission1SetScore.ToString();
            }

            //カメラ反転の回数を指定しているカメラの回数を入力
            // Runs once, on the first call at or above the target, and appends the red completion
            // marker (TextMeshPro rich text).
            if (changeData >= mission1SetScore && !misiion1)
            {
                m1Text.text = changeData.ToString() + "/" + mission1SetScore.ToString() + "　<color=#ff0f0f>目的達成</color>";
                misiion1 = true;
            }

            return misiion1;
        }

        public bool MissionTwo()
        {
            int point = stageObserve.PointCheck();
            // For example, with a target of 5000, a score of 4999 shows 4999/5000. The first check
            // at 5000 or more shows that score with the marker and then stays frozen.
            if (mission2SetScore > point)
            {
                m2Text.text = point.ToString() + "/" + mission2SetScore.ToString();
            }

            //稼ぐ得点数を指定している得点数を入力
            if (mission2SetScore <= point && !misiion2)
            {
                m2Text.text = point.ToString() + "/" + mission2SetScore.ToString() + "　<color=#ff0f0f>目的達成</color>";
                misiion2 = true;
            }

            return misiion2;
        }

        public bool MissionThree()
        {
            int count = stageObserve.DesEnemyCountCheck();

            // For example, with a target of 3, kills of 0 to 2 update the label. The first check
            // at 3 or more writes that count with the marker and sets the flag.
            if (mission3SetScore > count)
            {
                m3Text.text = count.ToString() + "/" + mission3SetScore.ToString();
            }

            //討伐する敵の数を指定している討伐数を入力
            if (count >= mission3SetScore && !misiion3)
            {
                m3Text.text = count.ToString() + "/" + mission3SetScore.ToString() + "　<color=#ff0f0f>目的達成</color>";
                misiion3 = true;
            }

            // Returns true from the first time the target is reached onward, whatever the count
            // does later.
            return misiion3;
        }
    }
}

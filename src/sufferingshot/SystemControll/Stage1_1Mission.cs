/*
 * Tracks three stage goals: the camera turn count from CameraChange, and the score and
 * defeated-enemy count from the StageObserve on the same object. Each check updates a
 * "count/target" label and returns whether its goal is met. Once a goal is met its flag stays
 * true, and no code here resets it.
 */
using OriginalInterface;
using sufferingshot.StageEnemy;
using sufferingshot.StagePlayer;
using TMPro;
using UnityEngine;

namespace sufferingshot.SystemControll
{
	public class Stage1_1Mission : MonoBehaviour,IMissionSelect
	{

		[SerializeField]
		private int mission1SetScore = 15;

		[SerializeField]
		private int mission2SetScore = 5000;

		[SerializeField]
		private int mission3SetScore = 5;

		private bool misiion1;
		private bool misiion2;
		private bool misiion3;

		[SerializeField]
		private CameraChange cameraChange;

		[SerializeField]
		private TextMeshProUGUI m1Text;
		[SerializeField]
		private TextMeshProUGUI m2Text;
		[SerializeField]
		private TextMeshProUGUI m3Text;


		/// <summary>
		/// Fetched in Start. MissionTwo and MissionThree need it, so they must not be called before
		/// Start.
		/// </summary>
		private StageObserve stageObserve;

		private void Start()
        {
			stageObserve = GetComponent<StageObserve>();
            m1Text.text = "0/" + mission1SetScore.ToString();
            m2Text.text = "0/" + mission2SetScore.ToString();
            m3Text.text = "0/" + mission3SetScore.ToString();
		}

		public bool MissionOne()
		{
			int changeData = cameraChange.ChangeCount();
            // The label tracks the count only below the target. The first call at or above the
            // target writes the count once and latches the flag, after which the label stays
            // fixed. With a target of 15, counts 0 to 14 are shown, then 15/15, and a later 16 is
            // not shown.
            if (changeData < mission1SetScore)
            {
			    m1Text.text = changeData.ToString() + "/" + mission1SetScore.ToString();
			}

			//カメラ反転の回数を指定しているカメラの回数を入力
			if (changeData >= mission1SetScore && !misiion1)
			{
				m1Text.text = changeData.ToString() + "/" + mission1SetScore.ToString();
				misiion1 = true;
			}

			return misiion1;
		}

		public bool MissionTwo()
		{
			int point = stageObserve.PointCheck();
            if (mission2SetScore > point)
            {
			     m2Text.text = point.ToString() + "/" + mission2SetScore.ToString();
            }

            //稼ぐ得点数を指定している得点数を入力
            if (mission2SetScore <= point && !misiion2)
			{
				m2Text.text = point.ToString() + "/" + mission2SetScore.ToString();
				misiion2 = true;
			}

			return misiion2;
		}

		public bool MissionThree()
		{
			// Works like MissionOne, using the defeated-enemy count. With a target of 5, the label
			// shows 0/5 to 4/5, then the first count of 5 or more is written once.
			int count = stageObserve.DesEnemyCountCheck();

            if (mission3SetScore > count)
            {
			    m3Text.text = count.ToString() + "/" + mission3SetScore.ToString();
            }

			//討伐する敵の数を指定している討伐数を入力
			if (count >=  mission3SetScore && !misiion3)
			{
				m3Text.text = count.ToString() + "/" + mission3SetScore.ToString();
				misiion3 = true;
			}

			return misiion3;
		}
	}
}

/*
 * Sets up player 0's Rewired input and shows the play time just finished next to three best times
 * loaded with ES3, all in Start. The new time is compared against the saved ranking, the three
 * rows and the NEW marker are filled to match the new order, and the file is written back only
 * when the time places. After that, Update polls input each frame through a latch that lets one
 * action through per press. Only Accept does anything, and it loads build index 1.
 */
using Rewired;
using sufferingshot.DataBase;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace sufferingshot
{
    namespace SystemControll
    {
        public class EndingObserver : MonoBehaviour
        {
            [SerializeField]
            private TextMeshProUGUI newText = default;
            [SerializeField]
            private TextMeshProUGUI best1TimeText = default;
            [SerializeField]
            private TextMeshProUGUI best2TimeText = default;
            [SerializeField]
            private TextMeshProUGUI best3TimeText = default;
            [SerializeField]
            private TextMeshProUGUI playTimeText = default;

            /// <summary>
            /// Assigned in Start. Update can use it because Unity runs Start before a component's
            /// first Update.
            /// </summary>
            private Player player0 = default;
            /// <summary>
            /// Becomes true on the frame an action fires and stays true until a frame with no
            /// button held. While it is true, every check in InputKeyMaster is skipped.
            /// </summary>
            private bool buttonStop = false;

            void Start()
            {
                FirstRewiredSetting();
                RecordTimeCheck();
            }
            void Update()
            {
                InputKeyMaster();
            }

            private void FirstRewiredSetting()
            {
                player0 = ReInput.players.GetPlayer(0);
                // Turns off the maps in the Battle category and turns on those in Default, so
                // player 0's actions here come from the Default maps.
                player0.controllers.maps.SetMapsEnabled(false, "Battle");
                player0.controllers.maps.SetMapsEnabled(true, "Default");
            }
            private void RecordTimeCheck()
            {
                const string key_name = "system";
                const string file_path = "save/system.json";
                // Points ES3 at the file save/system.json under the data path. The same settings
                // object is passed to every ES3.Save below, so reads and writes go to one file.
                ES3Settings setting = new ES3Settings();
                setting.location = ES3.Location.File;
                setting.directory = ES3.Directory.DataPath;
                setting.path = file_path;

                // The ranking assumes First <= Second <= Third, with smaller times better.
                SaveDataList saveDataList = ES3.Load<SaveDataList>(key_name, setting);
                // The comparisons are strict, so a time equal to a record does not beat it and
                // falls through to the next test. A time equal to all three records ends in the
                // else branch, and nothing is saved.
                if (TemporaryDataList.GamePlayTime < saveDataList.FirstRecordPlayTime)
                {
                    // The int cast happens before the division. For example, 3725.4 s gives minute
                    // 62, hour 1, then minute 2 after %= 60, and second 5, shown as 1h:2m:5s with
                    // no zero padding. Long runs only grow the hour count.
                    float time = TemporaryDataList.GamePlayTime;
                    int minute = (int)time / 60;
                    int hour = minute / 60;
                    minute %= 60;
                    int second = (int)time % 60;
                    playTimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    best1TimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    // New first place: the new time fills row 1, and the NEW marker is moved onto
                    // that row's screen position.
                    newText.rectTransform.position = best1TimeText.rectTransform.position;
                    newText.enabled = true;
                    // The old First and Second drop to rows 2 and 3, matching the shift saved
                    // below.
                    time = saveDataList.FirstRecordPlayTime;
                    minute = (int)time / 60;
                    hour = minute / 60;
                    minute %= 60;
                    second = (int)time % 60;
                    best2TimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    time = saveDataList.SecondRecordPlayTime;
                    minute = (int)time / 60;
                    hour = minute / 60;
                    minute %= 60;
                    second = (int)time % 60;
                    best3TimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    // The order matters. Third must copy Second before Second is overwritten, and
                    // Second must copy First before First takes the new time. The old Third is
                    // discarded.
                    saveDataList.ThirdRecordPlayTime = saveDataList.SecondRecordPlayTime;
                    saveDataList.SecondRecordPlayTime = saveDataList.FirstRecordPlayTime;
                    saveDataList.FirstRecordPlayTime = TemporaryDataList.GamePlayTime;
                    ES3.Save(key_name, saveDataList, setting);
                }
                else if (TemporaryDataList.GamePlayTime < saveDataList.SecondRecordPlayTime)
                {
                    // Reached only when the time is not below First. First stays, the old Second
                    // moves to Third, and the new time becomes Second, shown on row 2 with the
                    // marker.
                    float time = TemporaryDataList.GamePlayTime;
                    int minute = (int)time / 60;
                    int hour = minute / 60;
                    minute %= 60;
                    int second = (int)time % 60;
                    playTimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    best2TimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    newText.rectTransform.position = best2TimeText.rectTransform.position;
                    newText.enabled = true;
                    time = saveDataList.FirstRecordPlayTime;
                    minute = (int)time / 60;
                    hour = minute / 60;
                    minute %= 60;
                    second = (int)time % 60;
                    best1TimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    time = saveDataList.SecondRecordPlayTime;
                    minute = (int)time / 60;
                    hour = minute / 60;
                    minute %= 60;
                    second = (int)time % 60;
                    best3TimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    // Third takes the old Second before Second is replaced by the new time. First
                    // is not touched.
                    saveDataList.ThirdRecordPlayTime = saveDataList.SecondRecordPlayTime;
                    saveDataList.SecondRecordPlayTime = TemporaryDataList.GamePlayTime;
                    ES3.Save(key_name, saveDataList, setting);
                }
                else if (TemporaryDataList.GamePlayTime < saveDataList.ThirdRecordPlayTime)
                {
                    // Only Third changes: the new time replaces it and the old Third is dropped.
                    // Rows 1 and 2 show the saved First and Second unchanged.
                    float time = TemporaryDataList.GamePlayTime;
                    int minute = (int)time / 60;
                    int hour = minute / 60;
                    minute %= 60;
                    int second = (int)time % 60;
                    playTimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    best3TimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    newText.rectTransform.position = best3TimeText.rectTransform.position;
                    newText.enabled = true;
                    time = saveDataList.FirstRecordPlayTime;
                    minute = (int)time / 60;
                    hour = minute / 60;
                    minute %= 60;
                    second = (int)time % 60;
                    best1TimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    time = saveDataList.SecondRecordPlayTime;
                    minute = (int)time / 60;
                    hour = minute / 60;
                    minute %= 60;
                    second = (int)time % 60;
                    best2TimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    saveDataList.ThirdRecordPlayTime = TemporaryDataList.GamePlayTime;
                    ES3.Save(key_name, saveDataList, setting);
                }
                else
                {
                    // The time did not place. All three saved records are shown as loaded, the NEW
                    // marker is hidden, and the file is not rewritten.
                    float time = TemporaryDataList.GamePlayTime;
                    int minute = (int)time / 60;
                    int hour = minute / 60;
                    minute %= 60;
                    int second = (int)time % 60;
                    playTimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    time = saveDataList.FirstRecordPlayTime;
                    minute = (int)time / 60;
                    hour = minute / 60;
                    minute %= 60;
                    second = (int)time % 60;
                    best1TimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    time = saveDataList.SecondRecordPlayTime;
                    minute = (int)time / 60;
                    hour = minute / 60;
                    minute %= 60;
                    second = (int)time % 60;
                    best2TimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    time = saveDataList.ThirdRecordPlayTime;
                    minute = (int)time / 60;
                    hour = minute / 60;
                    minute %= 60;
                    second = (int)time % 60;
                    best3TimeText.text = hour + "h" + ":" + minute + "m" + ":" + second + "s";
                    newText.enabled = false;
                }
            }

            /// <summary>
            /// Accept and Cancel fire on the press frame, and the four directions fire whenever
            /// held. Because buttonStop is set by the first match, only the first check in this
            /// order acts per press. For example, Accept and Up pressed together run only Accept,
            /// and holding Up fires once until every button is let go.
            /// </summary>
            private void InputKeyMaster()
            {
                if (player0.GetButtonDown("Accept") && buttonStop == false)
                {
                    buttonStop = true;
                    ActiveKeyCheck("Accept");
                }
                if (player0.GetButtonDown("Cancel") && buttonStop == false)
                {
                    buttonStop = true;
                    ActiveKeyCheck("Cancel");
                }
                if (player0.GetButton("Up") && buttonStop == false)
                {
                    buttonStop = true;
                    ActiveKeyCheck("Up");
                }
                if (player0.GetButton("Down") && buttonStop == false)
                {
                    buttonStop = true;
                    ActiveKeyCheck("Down");
                }
                if (player0.GetButton("Right") && buttonStop == false)
                {
                    buttonStop = true;
                    ActiveKeyCheck("Right");
                }
                if (player0.GetButton("Left") && buttonStop == false)
                {
                    buttonStop = true;
                    ActiveKeyCheck("Left");
                }
                // Runs last, so the latch clears only on a frame where no button at all is held,
                // not when the button that fired is released.
                if (!player0.GetAnyButton() && buttonStop == true)
                {
                    buttonStop = false;
                }
            }
            /// <summary>
            /// Only Accept has an effect. Every other name sent by InputKeyMaster matches a case
            /// that does nothing.
            /// </summary>
            private void ActiveKeyCheck(string key)
            {
                switch (key)
                {
                    case "Accept":
                        {
                            MoveHomeScene();
                        }
                        break;
                    case "Cancel":
                        {
                            
                        }
                        break;
                    case "Up":
                        {

                        }
                        break;
                    case "Down":
                        {

                        }
                        break;
                    case "Right":
                        {

                        }
                        break;
                    case "Left":
                        {

                        }
                        break;
                }
            }

            /// <summary>
            /// Loads by build index, so it depends on the scene order in the build settings.
            /// </summary>
            private void MoveHomeScene()
            {
                SceneManager.LoadScene(1);
            }
        }
    }
}

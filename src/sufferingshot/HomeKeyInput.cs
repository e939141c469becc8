/*
 * Polls Rewired player 0 every frame and forwards menu actions by name to the HomeObsever on the
 * same GameObject. Start switches input to the Default map category and caches that component, so
 * both are ready before the first Update. The buttonStop latch lets one action through per press
 * and blocks the rest until no button is held.
 */
using Rewired;
using sufferingshot.DataBase;
using UnityEngine;

namespace sufferingshot
{
    namespace SystemControll
    {
        public class HomeKeyInput : MonoBehaviour
        {
            private Player player0 = default;
            private bool buttonStop = false;
            /// <summary>
            /// Looked up with GetComponent, so HomeObsever must sit on this same GameObject or
            /// every forwarded call throws.
            /// </summary>
            private HomeObsever homeObserver = default;

            void Start()
            {
                FirstRewiredSetting();
            }

            void Update()
            {
                InputKeyMaster();
            }

            #region 初回起動
            private void FirstRewiredSetting()
            {
                player0 = ReInput.players.GetPlayer(0);
                player0.controllers.maps.SetMapsEnabled(false, "Battle");
                player0.controllers.maps.SetMapsEnabled(true, "Default");
                homeObserver = gameObject.GetComponent<HomeObsever>();
            }
            #endregion

            #region ユーザー入力
            private void InputKeyMaster()
            {
                if (player0.GetButtonDown("Accept") && buttonStop == false)
                {
                    buttonStop = true;
                    homeObserver.ActiveKeyCheck("Accept");
                }
                if (player0.GetButtonDown("Cancel") && buttonStop == false)
                {
                    buttonStop = true;
                    homeObserver.ActiveKeyCheck("Cancel");
                }
                // Like Accept and Cancel, Speed fires only on the press frame. The directions use
                // GetButton, but the latch still limits a held direction to one step.
                if (player0.GetButtonDown("Speed") && buttonStop == false)
                {
                    buttonStop = true;
                    homeObserver.ActiveKeyCheck("Speed");
                }
                if (player0.GetButton("Up") && buttonStop == false)
                {
                    buttonStop = true;
                    homeObserver.ActiveKeyCheck("Up");
                }
                if (player0.GetButton("Down") && buttonStop == false)
                {
                    buttonStop = true;
                    homeObserver.ActiveKeyCheck("Down");
                }
                if (player0.GetButton("Right") && buttonStop == false)
                {
                    buttonStop = true;
                    homeObserver.ActiveKeyCheck("Right");
                }
                if (player0.GetButton("Left") && buttonStop == false)
                {
                    buttonStop = true;
                    homeObserver.ActiveKeyCheck("Left");
                }
                // Clears only when no button at all is held, so keeping any button down blocks all
                // further actions.
                if (!player0.GetAnyButton() && buttonStop == true)
                {
                    buttonStop = false;
                }
            }
            #endregion
        }
    }
}

/*
 * Turns Rewired player 0's menu buttons into key names for the TitleObserver on the same
 * GameObject. Each Update forwards at most one key, checked in the order Accept, Cancel, Up, Down,
 * Right, Left. It then locks until no button is held, so holding a direction moves the selection
 * once rather than every frame.
 */
using UnityEngine;
using Rewired;

namespace sufferingshot.SystemControll
{
    public class TitleKeyInput : MonoBehaviour
    {
        Rewired.Player player0;
        /// <summary>
        /// Set by the first key forwarded and cleared only once every button is released.
        /// </summary>
        bool buttonStop;
        TitleObserver titleObserver;

        // Start is called before the first frame update
        void Start()
        {
            FirstRewiredSetting();

        }

        // Update is called once per frame
        void Update()
        {
            InputKeyMaster();
        }

        void FirstRewiredSetting()
        {

            player0 = ReInput.players.GetPlayer(0);

            // Turns gameplay input off and menu input on, so the title screen reads the Default
            // map's actions.
            player0.controllers.maps.SetMapsEnabled(false, "Battle");
            player0.controllers.maps.SetMapsEnabled(true, "Default");

            titleObserver = gameObject.GetComponent<TitleObserver>();
        }

        private void InputKeyMaster()
        {
            if(player0.GetButtonDown("Accept") && buttonStop == false)
            {
                buttonStop = true;
                titleObserver.ActiveKeyCheck("Accept");
            }
            if (player0.GetButtonDown("Cancel") && buttonStop == false)
            {
                buttonStop = true;
                titleObserver.ActiveKeyCheck("Cancel");
            }
            // This checks the held state, and the buttonStop lock keeps it to one step per press.
            if (player0.GetButton("Up") && buttonStop == false)
            {
                buttonStop = true;
                titleObserver.ActiveKeyCheck("Up");
            }
            if (player0.GetButton("Down") && buttonStop == false)
            {
                buttonStop = true;
                titleObserver.ActiveKeyCheck("Down");
            }
            if (player0.GetButton("Right") && buttonStop == false)
            {
                buttonStop = true;
                titleObserver.ActiveKeyCheck("Right");
            }
            if (player0.GetButton("Left") && buttonStop == false)
            {
                buttonStop = true;
                titleObserver.ActiveKeyCheck("Left");
            }

            if(player0.GetAnyButton()==false && buttonStop == true)
            {
                buttonStop = false;
            }
        }

    }
}

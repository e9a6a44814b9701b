/*
 * Each frame, copies the on-screen joystick, touch field and button states into input fields of
 * the player components on the same GameObject. Start caches those components once, and Update
 * then overwrites every field, so a released button reads false on the next frame.
 */
using UnityEngine;

namespace vec.royale
{
    public class JoystickSett : MonoBehaviour
    {
        AnPlayer PAM;
        /// <summary>
        /// GetComponent returns the same first PlayerSettingScriptNow on this GameObject for each
        /// of these fields, so all seven refer to one instance.
        /// </summary>
        PlayerSettingScriptNow PM;
        PlayerSettingScriptNow PM2;
        PlayerSettingScriptNow PM3;
        PlayerSettingScriptNow PM4;
        PlayerSettingScriptNow PM5;
        PlayerSettingScriptNow PM6;
        PlayerSettingScriptNow PM7;

        public FixedJoystick MoveJoystick;
        public FixedButton JumpButton;
        public FixedButton FireButton;
        public FixedButton AxeButton;
        public FixedButton RPGButton;
        public FixedButton FireButton2;
        public FixedButton HandButton;
        public FixedButton Hand2Button;
        public FixedButton GrendButton;

        public FixedTouchField TouchField;

        // Start is called before the first frame update
        void Start()
        {
            // Both lookups search only this GameObject, so the player components must sit beside
            // this script, or Update fails on its first access.
            PAM = GetComponent<AnPlayer>();
            PM = GetComponent<PlayerSettingScriptNow>();

            PM2 = GetComponent<PlayerSettingScriptNow>();
            PM3 = GetComponent<PlayerSettingScriptNow>();
            PM4 = GetComponent<PlayerSettingScriptNow>();
            PM5 = GetComponent<PlayerSettingScriptNow>();

            PM6 = GetComponent<PlayerSettingScriptNow>();
            PM7 = GetComponent<PlayerSettingScriptNow>();
        }

        // Update is called once per frame
        void Update()
        {
            PAM.RunAxis = MoveJoystick.inputVector;
            PAM.JumpAxis = JumpButton.Pressed;

            PAM.LookAxis = TouchField.TouchDist;

            PM.FireAxis = FireButton.Pressed;
            PM5.AxeAxis = AxeButton.Pressed;
            PM7.RPGAxis = RPGButton.Pressed;

            PM2.FireAxis2 = FireButton2.Pressed;

            PM6.GrendAxis = GrendButton.Pressed;

            PM3.HandAxis = HandButton.Pressed;
            PM4.HandAxis2 = Hand2Button.Pressed;
        }
    }
}

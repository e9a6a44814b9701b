/*
 * NameBox stores a box name, a weapon-box flag and a position, and ButtonBoxPressed passes them to
 * the local player's BoxPressednow and then hides this object.
 */
using UnityEngine;

namespace vec.royale
{
    public class WeaponBoxUI : MonoBehaviour
    {
        string BoxName;
        bool IsWeaponBox;
        float x;
        float y;
        float z;

        public void NameBox(string boxName, bool isWeaponBox, float posX, float posY, float posZ)
        {
            BoxName = boxName;
            IsWeaponBox = isWeaponBox;
            x = posX;
            y = posY;
            z = posZ;
        }

        public void ButtonBoxPressed()
        {
            // Without a local player nothing is sent and the object stays active for another
            // press.
            if (PlayerSettingScriptNow.LocalPlayerInstance == null)
            {
                Debug.Log("Missing local player !!!!");
                return;
            }
            PlayerSettingScriptNow.LocalPlayerInstance.GetComponent<PlayerSettingScriptNow>().BoxPressednow(BoxName, IsWeaponBox, x, y, z);
            gameObject.SetActive(false);
        }
    }
}

/*
 * WhatisWeapon stores an item's tag and name, labels the entry with the tag and renames it, e.g.
 * Rifle to RifleUI; ButtonWeaponPressed hands both to the local player's TakeWeapon and destroys
 * the entry.
 */
using UnityEngine;
using UnityEngine.UI;

namespace vec.royale
{
    public class WeaponUITest : MonoBehaviour
    {
        public Text WeaponNameText;
        public string whatnameobject;
        string whattag;

        public void WhatisWeapon(string tagItem, string nameItem)
        {
            whattag = tagItem;
            whatnameobject = nameItem;
            WeaponNameText.text = tagItem;
            gameObject.name = tagItem + "UI";
        }

        public void ButtonWeaponPressed()
        {
            // Without a local player the entry is kept.
            if (PlayerSettingScriptNow.LocalPlayerInstance == null)
            {
                Debug.Log("Missing local player !!!!");
                return;
            }
            PlayerSettingScriptNow.LocalPlayerInstance.GetComponent<PlayerSettingScriptNow>().TakeWeapon(whattag, whatnameobject);
            Destroy(gameObject);
        }
    }
}

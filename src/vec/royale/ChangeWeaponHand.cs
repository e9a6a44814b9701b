/*
 * Shows and hides a character's weapon models by array index, one array for models in the hand and
 * one for models in the bag; null entries are skipped, and bag indices outside the array do
 * nothing.
 */
using UnityEngine;

namespace vec.royale
{
    public class ChangeWeaponHand : MonoBehaviour
    {
        public GameObject[] WeaponsHand;
        public GameObject[] WeaponsBag;

        public void ActiveWeaponHand(int NumberWeapon)
        {
            // 500 only hides hand slot 15, when the array reaches it, and leaves the other hand
            // models as they are.
            if (NumberWeapon == 500)
            {
                if (WeaponsHand.Length > 15 && WeaponsHand[15] != null)
                {
                    WeaponsHand[15].SetActive(false);
                }
                return;
            }
            // For 3, slot 3 is shown and all other slots hidden; an index outside the array hides
            // them all.
            for (int i = 0; i < WeaponsHand.Length; i++)
            {
                if (WeaponsHand[i] != null)
                {
                    WeaponsHand[i].SetActive(i == NumberWeapon);
                }
            }
        }

        public void ActiveWeaponBag(int NumberWeapon)
        {
            if (NumberWeapon >= 0 && NumberWeapon < WeaponsBag.Length && WeaponsBag[NumberWeapon] != null)
            {
                WeaponsBag[NumberWeapon].SetActive(true);
            }
        }

        public void InActiveWeaponBag(int NumberWeapon)
        {
            if (NumberWeapon >= 0 && NumberWeapon < WeaponsBag.Length && WeaponsBag[NumberWeapon] != null)
            {
                WeaponsBag[NumberWeapon].SetActive(false);
            }
        }

        public void HideAllWeapon()
        {
            for (int i = 0; i < WeaponsHand.Length; i++)
            {
                if (WeaponsHand[i] != null)
                {
                    WeaponsHand[i].SetActive(false);
                }
            }
            for (int i = 0; i < WeaponsBag.Length; i++)
            {
                if (WeaponsBag[i] != null)
                {
                    WeaponsBag[i].SetActive(false);
                }
            }
        }
    }
}

/*
 * Handles a networked player picking up ground items and the button handlers that switch combat
 * modes. TakeWeapon sorts an item tag into weapons, ammo, gear and consumables, and changes shared
 * state: the two weapon slot names in BagWharHave, the IsweaponinMenu fill flags, the
 * Is1Avalibe/Is2Avalibe selection, per-weapon bullet arrays indexed like WeaponNowList, and
 * per-caliber ammo pools in WeaponUmmoCount. Each pickup removes the ground object locally, then
 * tells other clients through a Photon RPC. Model changes are sent to all clients with the owner's
 * nickname. The button methods check Iscontrol first, then toggle modes through ModesPlayer.
 */
using UnityEngine;


using UnityEngine.UI;



namespace vec.royale
{
    public partial class PlayerSettingScriptNow : Photon.PunBehaviour, IPunObservable
    {
        /// <summary>
        /// Called with the picked-up object's tag and scene name. The tag is checked against
        /// weapon, ammo and other-item lists in that order. An ammo match returns early, so the
        /// later gear and consumable checks are skipped. Weapon and item loops don't break, so any
        /// list entry equal to the tag takes effect.
        /// </summary>
        public void TakeWeapon(string itemTag, string itemName)
        {
            // Starts the pickup animation with vertical body movement zeroed. Nothing in this
            // method sets PickUpItem back to false.
            animator.SetFloat("Body_Vertical_f", 0.0f);
            animator.SetBool("PickUpItem", true);
            // numberList drops by one on every call, whether or not the tag matches any list.
            numberList--;



            // i is the weapon's index in WeaponNowList. The same index addresses WeaponInMenu1,
            // WeaponInMenu2, Gun_Bullets, Gshdh_Bullets and Weapon5BulletList, so those arrays are
            // read in parallel with WeaponNowList.
            for (int i = 0; i < WeaponNowList.Length; i++)
            {


                //!!!!!Weapon!!!!//
                //!!!!!Weapon!!!!//
                //!!!!!Weapon!!!!//

                if (itemTag == WeaponNowList[i])
                {
                    // Sends ActiveWeaponBag for index i to every client, this one included, before
                    // any slot decision. It is sent even when the weapon already sits in slot 0
                    // and nothing else changes.
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, i);

                    // Slot choice: with both slots filled, the selected slot is replaced. With
                    // only slot 0 filled, the weapon goes to slot 1 unless it repeats slot 0. With
                    // slot 0 empty, it goes to slot 0 even if slot 1 is filled.
                    if (IsweaponinMenu[0])
                    {
                        //if weapon 1 and 2 is have
                        //if weapon 1 and 2 is have
                        if (IsweaponinMenu[1])
                        {

                            // Slot 0 is replaced when Is1Avalibe is true or when neither slot is
                            // selected. For example, Is1Avalibe false and Is2Avalibe false still
                            // picks slot 0. Slot 1 is replaced only when Is2Avalibe alone is true.
                            if (Is1Avalibe || !Is1Avalibe && !Is2Avalibe)
                            {

                                // Shows both fire joysticks and hides the hand, axe, grenade and
                                // RPG joysticks, even if the swap below ends up skipped. The slot
                                // 1 branch sets the same layout.
                                Firejoystick.SetActive(true);
                                Firejoystick2.SetActive(true);
                                handjoystick.SetActive(false);
                                handjoystick2.SetActive(false);

                                Axejoystick.SetActive(false);

                                Grendlejoystick.SetActive(false);

                                RPGjoystick.SetActive(false);
                                // If slot 0 equals this literal string, the held weapon is not
                                // dropped and the slot is not overwritten. Only the standing-state
                                // animation below can still change.
                                if (BagWharHave[0] == "00000000000000")
                                {
                                    if (forNotTakeTwiceBuller)
                                    {
                                    }
                                }
                                else
                                {
                                    #region Spawn.
                                    // Each known slot name spawns its matching ground prefab at
                                    // the swawpnWeapon position and rotation. It then sends
                                    // InActiveWeaponBag with a fixed index from 0 to 14, in the
                                    // order listed. Because ActiveWeaponBag receives WeaponNowList
                                    // indices, WeaponNowList's order must agree with this list. A
                                    // name that matches none spawns nothing, yet the slot is still
                                    // overwritten.
                                    if (BagWharHave[0] == "M16A4")
                                    {
                                        Instantiate(SpawnM16A4, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 0);
                                    }
                                    if (BagWharHave[0] == "AKM")
                                    {
                                        Instantiate(SpawnAKM, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 1);
                                    }
                                    if (BagWharHave[0] == "SCAR")
                                    {
                                        Instantiate(SpawnScar, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 2);
                                    }
                                    if (BagWharHave[0] == "TOMMY GUN")
                                    {
                                        Instantiate(SpawnTOONY_GUN, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 3);
                                    }
                                    if (BagWharHave[0] == "M416")
                                    {
                                        Instantiate(SpawnM416, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 4);
                                    }
                                    if (BagWharHave[0] == "UMP9")
                                    {
                                        Instantiate(SpawnUMP9, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 5);
                                    }

                                    if (BagWharHave[0] == "MICRO UZI")
                                    {
                                        Instantiate(SpawnMICRO_UZI, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 6);
                                    }
                                    if (BagWharHave[0] == "P92")
                                    {
                                        Instantiate(SpawnP92, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 7);
                                    }
                                    if (BagWharHave[0] == "UMP5")
                                    {
                                        Instantiate(SpawnUMP5, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 8);
                                    }




                                    if (BagWharHave[0] == "AWP")
                                    {
                                        Instantiate(SpawnAWP, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 9);
                                    }
                                    if (BagWharHave[0] == "M24")
                                    {
                                        Instantiate(SpawnM24, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 10);
                                    }
                                    if (BagWharHave[0] == "MINIGUN")
                                    {
                                        Instantiate(SpawnMINIGUN, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 11);
                                    }
                                    if (BagWharHave[0] == "S1897")
                                    {
                                        Instantiate(SpawnS1897, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 12);
                                    }
                                    if (BagWharHave[0] == "S686")
                                    {
                                        Instantiate(SpawnS686, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 13);
                                    }
                                    if (BagWharHave[0] == "S12K")
                                    {
                                        Instantiate(SpawnS12K, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 14);
                                    }
                                    #endregion
                                    // The new weapon's name replaces slot 0 before the panels and
                                    // menu icons are updated. The same assignment is repeated
                                    // further down.
                                    BagWharHave[0] = WeaponNowList[i];
                                    // Both arms leave the same result: panel 1 shown, panel 2
                                    // hidden, and slot 0 marked as the selected slot.
                                    if (Is2Avalibe)
                                    {
                                        showpanalweapon2.SetActive(false);
                                        showpanalweapon1.SetActive(true);
                                        Is2Avalibe = false;
                                        Is1Avalibe = true;
                                    }
                                    else
                                    {
                                        showpanalweapon1.SetActive(true);
                                        showpanalweapon2.SetActive(false);
                                        Is2Avalibe = false;
                                        Is1Avalibe = true;
                                    }
                                    // Sends ActiveWeaponBag again for the index whose name matches
                                    // slot 1. If slot 1 holds the same weapon that was just
                                    // dropped, this call comes after the InActiveWeaponBag for
                                    // that same index.
                                    for (int d = 0; d < WeaponNowList.Length; d++)
                                    {
                                        if (BagWharHave[1] == WeaponNowList[d])
                                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, d);
                                    }
                                    // Hides every slot 0 menu icon, then shows only the icon at
                                    // the new weapon's index.
                                    for (int d = 0; d < WeaponInMenu1.Length; d++)
                                    {
                                        WeaponInMenu1[d].SetActive(false);
                                    }
                                    WeaponInMenu1[i].SetActive(true);
                                    // In this slot 0 path, SwitchWeaponHand is sent to all clients
                                    // twice with index i. The slot 1 path sends it once.
                                    for (int y = 0; y < 2; y++)
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, i);
                                    IsweaponinMenu[0] = true;
                                    BagWharHave[0] = WeaponNowList[i];
                                    // Caps Gshdh_Bullets for this weapon at 30 and moves the
                                    // overflow into Gun_Bullets. For example, 42 becomes 30 and
                                    // Gun_Bullets gains 12. Counts of 30 or less stay as they are.
                                    if (Gshdh_Bullets[i] > 30)
                                    {
                                        int excess = Gshdh_Bullets[i] - 30;
                                        Gshdh_Bullets[i] = Gshdh_Bullets[i] - excess;
                                        Gun_Bullets[i] = Gun_Bullets[i] + excess;
                                    }
                                }

                                // Sets animator State to 1 when standing. This runs even if the
                                // swap above was skipped.
                                if (IsStanding)
                                {
                                    
                                        animator.SetInteger("State", 1);
                                    
                                    
                                }
                            }
                            else if (Is2Avalibe)
                            {

                                // This mirrors the slot 0 replacement for slot 1 and is reached
                                // only when Is1Avalibe is false and Is2Avalibe is true. It sets
                                // the same joystick layout.
                                Firejoystick.SetActive(true);
                                Firejoystick2.SetActive(true);
                                handjoystick.SetActive(false);
                                handjoystick2.SetActive(false);

                                Axejoystick.SetActive(false);

                                Grendlejoystick.SetActive(false);

                                RPGjoystick.SetActive(false);
                                #region spawn.
                                // If slot 1 equals this literal string, no drop, swap or ammo
                                // change happens for slot 1.
                                if (BagWharHave[1] == "00000000000000")
                                {

                                    if (forNotTakeTwiceBuller)
                                    {

                                    }

                                }
                                else
                                {
                                    #region Spawn
                                    // Uses the same name-to-prefab and fixed-index mapping as the
                                    // slot 0 drop. The weapon leaving slot 1 is spawned at
                                    // swawpnWeapon, and its bag index is deactivated on all
                                    // clients.
                                    if (BagWharHave[1] == "M16A4")
                                    {
                                        Instantiate(SpawnM16A4, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 0);
                                    }
                                    if (BagWharHave[1] == "AKM")
                                    {
                                        Instantiate(SpawnAKM, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 1);
                                    }
                                    if (BagWharHave[1] == "SCAR")
                                    {
                                        Instantiate(SpawnScar, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 2);
                                    }
                                    if (BagWharHave[1] == "TOMMY GUN")
                                    {
                                        Instantiate(SpawnTOONY_GUN, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 3);
                                    }
                                    if (BagWharHave[1] == "M416")
                                    {
                                        Instantiate(SpawnM416, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 4);
                                    }
                                    if (BagWharHave[1] == "UMP9")
                                    {
                                        Instantiate(SpawnUMP9, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 5);
                                    }
                                    if (BagWharHave[1] == "MICRO UZI")
                                    {
                                        Instantiate(SpawnMICRO_UZI, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 6);
                                    }
                                    if (BagWharHave[1] == "P92")
                                    {
                                        Instantiate(SpawnP92, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 7);
                                    }
                                    if (BagWharHave[1] == "UMP5")
                                    {
                                        Instantiate(SpawnUMP5, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 8);
                                    }
                                    if (BagWharHave[1] == "AWP")
                                    {
                                        Instantiate(SpawnAWP, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 9);
                                    }
                                    if (BagWharHave[1] == "M24")
                                    {
                                        Instantiate(SpawnM24, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 10);
                                    }
                                    if (BagWharHave[1] == "MINIGUN")
                                    {
                                        Instantiate(SpawnMINIGUN, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 11);
                                    }
                                    if (BagWharHave[1] == "S1897")
                                    {
                                        Instantiate(SpawnS1897, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 12);
                                    }
                                    if (BagWharHave[1] == "S686")
                                    {
                                        Instantiate(SpawnS686, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 13);
                                    }
                                    if (BagWharHave[1] == "S12K")
                                    {
                                        Instantiate(SpawnS12K, swawpnWeapon.position, swawpnWeapon.rotation);
                                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, 14);
                                    }
                                    #endregion
                                    // Stores the new weapon name in slot 1. The same assignment
                                    // repeats a few lines later.
                                    BagWharHave[1] = WeaponNowList[i];
                                    // Both arms show panel 2, hide panel 1 and mark slot 1 as
                                    // selected, so the new weapon becomes the active one.
                                    if (Is1Avalibe)
                                    {
                                        showpanalweapon2.SetActive(true);
                                        showpanalweapon1.SetActive(false);
                                        Is2Avalibe = true;
                                        Is1Avalibe = false;
                                    }
                                    else
                                    {
                                        showpanalweapon1.SetActive(false);
                                        showpanalweapon2.SetActive(true);
                                        Is2Avalibe = true;
                                        Is1Avalibe = false;
                                    }
                                    // Sends ActiveWeaponBag again for the weapon still held in
                                    // slot 0, after the drop's InActiveWeaponBag.
                                    for (int d = 0; d < WeaponNowList.Length; d++)
                                    {
                                        if (BagWharHave[0] == WeaponNowList[d])
                                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, d);
                                    }
                                    for (int d = 0; d < WeaponInMenu1.Length; d++)
                                    {
                                        WeaponInMenu2[d].SetActive(false);
                                    }
                                    WeaponInMenu2[i].SetActive(true);
                                    // Sends SwitchWeaponHand to all clients once with the new
                                    // weapon's index.
                                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, i);

                                    IsweaponinMenu[1] = true;
                                    BagWharHave[1] = WeaponNowList[i];
                                    // Applies the same cap of 30 to Gshdh_Bullets as the slot 0
                                    // branch, moving any overflow into Gun_Bullets.
                                    if (Gshdh_Bullets[i] > 30)
                                    {
                                        int excess = Gshdh_Bullets[i] - 30;
                                        Gshdh_Bullets[i] = Gshdh_Bullets[i] - excess;
                                        Gun_Bullets[i] = Gun_Bullets[i] + excess;

                                    }
                                }
                                #endregion
                                if (IsStanding)
                                {

                                    
                                        animator.SetInteger("State", 1);
                                    
                                }
                            }











                        }
                        else
                        {
                            //weapon1 is have
                            //weapon1 is have
                            //weapon1 is have
                            if (BagWharHave[0] == WeaponNowList[i])
                            {

                                // When the picked weapon equals slot 0, slot 1 is not filled and
                                // no ammo is merged. The ground item is still destroyed below.
                                if (forNotTakeTwiceBuller)
                                {
                                    
                                }
                            }
                            else
                            {

                                // Fills slot 1: hides all slot 1 menu icons, shows icon i, then
                                // marks the slot filled and stores the name. The selection flags
                                // and panels are not changed in this path.
                                for (int d = 0; d < WeaponInMenu2.Length; d++)
                                {
                                    WeaponInMenu2[d].SetActive(false);
                                }
                                WeaponInMenu2[i].SetActive(true);
                                IsweaponinMenu[1] = true;
                                BagWharHave[1] = WeaponNowList[i];
                                // Merges pooled ammo into the new weapon by caliber. A name found
                                // in a caliber list adds that whole pool to Gun_Bullets and then
                                // zeroes the pool. The pools are 0 for 12 gauge, 1 for 7.62mm, 2
                                // for 9mm, 3 for 5.56mm and 4 for .45 ACP. For example, pool 1 at
                                // 60 and Gun_Bullets at 0 gives 60 and 0. A name in none of the
                                // lists merges nothing.
                                for (int d = 0; d < Guns12Gauge.Length; d++)
                                {
                                    if (Guns12Gauge[d] == WeaponNowList[i])
                                    {
                                        Gun_Bullets[i] = Gun_Bullets[i] + WeaponUmmoCount[0];
                                        WeaponUmmoCount[0] = 0;
                                    }
                                }
                                for (int d = 0; d < Guns762mm.Length; d++)
                                {
                                    if (Guns762mm[d] == WeaponNowList[i])
                                    {
                                        Gun_Bullets[i] = Gun_Bullets[i] + WeaponUmmoCount[1];
                                        WeaponUmmoCount[1] = 0;
                                    }
                                }
                                for (int d = 0; d < Guns9mm.Length; d++)
                                {
                                    if (Guns9mm[d] == WeaponNowList[i])
                                    {
                                        Gun_Bullets[i] = Gun_Bullets[i] + WeaponUmmoCount[2];
                                        WeaponUmmoCount[2] = 0;
                                    }
                                }
                                for (int d = 0; d < Guns556mm.Length; d++)
                                {
                                    if (Guns556mm[d] == WeaponNowList[i])
                                    {
                                        Gun_Bullets[i] = Gun_Bullets[i] + WeaponUmmoCount[3];
                                        WeaponUmmoCount[3] = 0;
                                    }
                                }
                                for (int d = 0; d < Guns45ACP.Length; d++)
                                {
                                    if (Guns45ACP[d] == WeaponNowList[i])
                                    {
                                        Gun_Bullets[i] = Gun_Bullets[i] + WeaponUmmoCount[4];
                                        WeaponUmmoCount[4] = 0;
                                    }
                                }
                                // Weapon5BulletList is read at the same index i. If its entry
                                // equals the slot 1 name, AddBulletToWeapon gets 5 as its last
                                // argument; otherwise it gets 30. Either way it receives the
                                // weapon's merged bullet total and slot "1".
                                if (BagWharHave[1] == Weapon5BulletList[i])
                                {
                                    AddBulletToWeapon(Gun_Bullets[i], "1", 5);
                                }
                                else
                                {

                                    AddBulletToWeapon(Gun_Bullets[i], "1", 30);
                                }




                            }
                        }
                    }
                    else
                    {
                        //weapon1 is not have
                        //weapon1 is not have
                        //weapon1 is not have
                        for (int d = 0; d < WeaponInMenu1.Length; d++)
                        {
                            // Empty slot 0 path: every slot 0 icon is hidden first, then only the
                            // new weapon's icon is shown. Selection flags and panels are left as
                            // they were.
                            WeaponInMenu1[d].SetActive(false);
                        }
                        WeaponInMenu1[i].SetActive(true);
                        IsweaponinMenu[0] = true;
                        BagWharHave[0] = WeaponNowList[i];
                        // Uses the same per-caliber pool merge as the slot 1 fill: a matching pool
                        // is added to Gun_Bullets[i] and then reset to 0.
                        for (int d = 0; d < Guns12Gauge.Length; d++)
                        {
                            if (Guns12Gauge[d] == WeaponNowList[i])
                            {
                                Gun_Bullets[i] = Gun_Bullets[i] + WeaponUmmoCount[0];
                                WeaponUmmoCount[0] = 0;
                            }
                        }
                        for (int d = 0; d < Guns762mm.Length; d++)
                        {
                            if (Guns762mm[d] == WeaponNowList[i])
                            {
                                Gun_Bullets[i] = Gun_Bullets[i] + WeaponUmmoCount[1];
                                WeaponUmmoCount[1] = 0;
                            }
                        }
                        for (int d = 0; d < Guns9mm.Length; d++)
                        {
                            if (Guns9mm[d] == WeaponNowList[i])
                            {
                                Gun_Bullets[i] = Gun_Bullets[i] + WeaponUmmoCount[2];
                                WeaponUmmoCount[2] = 0;
                            }
                        }
                        for (int d = 0; d < Guns556mm.Length; d++)
                        {
                            if (Guns556mm[d] == WeaponNowList[i])
                            {
                                Gun_Bullets[i] = Gun_Bullets[i] + WeaponUmmoCount[3];
                                WeaponUmmoCount[3] = 0;
                            }
                        }
                        for (int d = 0; d < Guns45ACP.Length; d++)
                        {
                            if (Guns45ACP[d] == WeaponNowList[i])
                            {
                                Gun_Bullets[i] = Gun_Bullets[i] + WeaponUmmoCount[4];
                                WeaponUmmoCount[4] = 0;
                            }
                        }

                        // Same choice as the slot 1 fill, between 5 and 30, but the slot argument
                        // is "0".
                        if (BagWharHave[0] == Weapon5BulletList[i])
                        {
                            AddBulletToWeapon(Gun_Bullets[i], "0", 5);
                        }
                        else
                        {
                            AddBulletToWeapon(Gun_Bullets[i], "0", 30);
                        }


                    }



                    //destory Item
                    Destroy(GameObject.Find(itemName));
                    // The ground object is removed locally first, then the other clients are told
                    // its name and the weapon tag. GameObject.Find returns the first active object
                    // with that name, so the scene name must be unique for the right object to go.
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("Destoryobject", PhotonTargets.Others, itemName, WeaponNowList[i]);



                    // Set after every matched weapon pickup, including the case where the weapon
                    // repeated slot 0 and nothing was stored.
                    CheckbulletComeFromEarth = true;
                }
            }





            //take Ummo
            //take Ummo
            //take Ummo
            for (int l = 0; l < WeaponUmmo.Length; l++)
            {
                // An ammo tag's object is destroyed and synced before any counts change.
                if (itemTag == WeaponUmmo[l])
                {
                    //destory Item
                    Destroy(GameObject.Find(itemName));
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("Destoryobject", PhotonTargets.Others, itemName, WeaponUmmo[l]);
                    // Every branch returns on the first pass, so this loop runs its body at most
                    // once. If WeaponNowList is empty, no ammo is added and the method goes on to
                    // the item checks. Otherwise the return skips the item, medicine, grenade and
                    // RPG checks for this call.
                    for (int i = 0; i < WeaponNowList.Length; i++)
                    {
                        // All three outcomes add 30 to the pool at the WeaponUmmo index l. That is
                        // the pool the weapon fill drains by caliber, so WeaponUmmo's order
                        // decides which caliber gets the rounds. floatForCheckbulletComeFromEarth
                        // becomes 0.5 unless both slots equal "none".
                        if (BagWharHave[0] == "none")
                        {
                            if (BagWharHave[1] == "none")
                            {
                                WeaponUmmoCount[l] = WeaponUmmoCount[l] + 30;
                                CheckbulletComeFromEarth = true;
                                return;
                            }
                            else
                            {
                                WeaponUmmoCount[l] = WeaponUmmoCount[l] + 30;
                                floatForCheckbulletComeFromEarth = 0.5f;
                                CheckbulletComeFromEarth = true;
                                return;
                            }


                        }
                        else
                        {
                            WeaponUmmoCount[l] = WeaponUmmoCount[l] + 30;
                            floatForCheckbulletComeFromEarth = 0.5f;
                            CheckbulletComeFromEarth = true;
                            return;
                        }

                    }
                }
            }




            //Items
            for (int l = 0; l < OtheritemList.Length; l++)
            {
                // Scope, bag, helmet and wood effects happen only if the tag is also listed in
                // OtheritemList. The object is destroyed and synced before the effect is applied.
                if (itemTag == OtheritemList[l])
                {
                    //destory Item
                    Destroy(GameObject.Find(itemName));
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("Destoryobject", PhotonTargets.Others, itemName, OtheritemList[l]);
                    // Scope pickups set IsScope, show ScopeUI and store the zoom as the string "3"
                    // or "6". A later scope overwrites WhatIsScope.
                    if (itemTag == "Scope3")
                    {
                        IsScope = true;
                        ScopeUI.SetActive(true);
                        WhatIsScope = "3";
                        UnityEngine.Debug.Log("I Take Scope x3");
                    }
                    if (itemTag == "Scope6")
                    {
                        IsScope = true;
                        ScopeUI.SetActive(true);
                        WhatIsScope = "6";
                        UnityEngine.Debug.Log("I Take Scope x6");
                    }
                    //Bag
                    if (itemTag == "Bag1")
                    {
                        // Bags map to ActiveBags indices 0 to 2, sent to all clients. Bag stores
                        // the latest tag, so a new bag replaces the old one. Helmets below follow
                        // the same pattern with ActiveHelmets.
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveBags", PhotonTargets.All, photonView.owner.NickName, 0);
                        Bag = itemTag;
                    }
                    if (itemTag == "Bag2")
                    {
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveBags", PhotonTargets.All, photonView.owner.NickName, 1);
                        Bag = itemTag;
                    }
                    if (itemTag == "Bag3")
                    {
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveBags", PhotonTargets.All, photonView.owner.NickName, 2);
                        Bag = itemTag;
                    }
                    //Helmet
                    if (itemTag == "Helmet1")
                    {
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveHelmets", PhotonTargets.All, photonView.owner.NickName, 0);
                        Helmet = itemTag;
                    }
                    if (itemTag == "Helmet2")
                    {
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveHelmets", PhotonTargets.All, photonView.owner.NickName, 1);
                        Helmet = itemTag;
                    }
                    if (itemTag == "Helmet3")
                    {
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveHelmets", PhotonTargets.All, photonView.owner.NickName, 2);
                        Helmet = itemTag;
                    }
                    // Each wood pickup adds 10 to WoodCounter.
                    if (itemTag == "Wood")
                    {
                        WoodCounter = WoodCounter + 10;
                    }
                }
            }







            // Medicine is not gated by any list. Each pickup adds one, shows the icon and rewrites
            // the counter text before the object is removed and synced.
            if (itemTag == "Medicine")
            {
                MedicineCount++;
                ImageMedice.SetActive(true);
                MedicineCountText.text = "" + MedicineCount;
                //destory Item
                Destroy(GameObject.Find(itemName));
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("Destoryobject", PhotonTargets.Others, itemName, "Medicine");
            }
            // Each grenade pickup adds 2 to GrendleCounter, then shows the icon and the new count.
            if (itemTag == "Grenade")
            {
                GrendleCounter = GrendleCounter + 2;
                ImageGrendle.SetActive(true);
                GrendleCounterText.text = "" + GrendleCounter;
                //destory Item
                Destroy(GameObject.Find(itemName));
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("Destoryobject", PhotonTargets.Others, itemName, "Grenade");
            }
            // The launcher pickup only shows the RPG icon and refreshes the text with the current
            // RPGCounter; it adds no rockets. Rockets come from RPGGrenade, which adds 3 each time
            // and shows BulletRPG.
            if (itemTag == "RPG")
            {
                ImageRPG.SetActive(true);
                RPGCounterText.text = "" + RPGCounter;
                //destory Item
                Destroy(GameObject.Find(itemName));
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("Destoryobject", PhotonTargets.Others, itemName, "RPG");
            }
            if (itemTag == "RPGGrenade")
            {
                RPGCounter += 3;
                RPGCounterText.text = "" + RPGCounter;
                BulletRPG.SetActive(true);
                //destory Item
                Destroy(GameObject.Find(itemName));
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("Destoryobject", PhotonTargets.Others, itemName, "RPGGrenade");
            }





        }



        //MedicineButton
        //MedicineButton
        //MedicineButton
        /// <summary>
        /// Goes to Medicine count and check if its lower than 0
        /// </summary>
        public void ButtonMedicinePressed()
        {//this for determen the player controlled

            // Only the player marked Iscontrol reacts to the button.
            if (Iscontrol)
            {
                // Healing needs at least one medicine, since zero or a negative count returns.
                if (MedicineCount <= 0)
                    return;
                // Healing goes on only while Health is below 1; any value of 1 or more returns
                // without changes.
                if (Health >= 1)
                    return;
                // Zeroes the movement blend values so the heal starts from a standstill.
                animator.SetFloat("Speed_f", 0);
                                          animator.SetFloat("leftright", 0);

                // Leaves every special mode before healing. Axe() turns the axe off here because
                // IsModeAxe is true, and RPG and grenade modes are left through ModesPlayer.
                if (IsSpeeeeedMoving)
                    SpeeeeedMoving();
                if (IsModeAxe)
                    Axe();
                if (IsRPG)
                    ModesPlayer("NoRPG");
                if (IsGrendle)
                    ModesPlayer("NoGrendle");
                    UnityEngine.Debug.Log("i use Medicine Now! :))");
                // Flags the heal and starts hand move 2. MedicineCount is not decremented in this
                // method.
                MedicTake = true;
                animator.SetInteger("HandMoves",2);


            }
        }
        /// <summary>
        /// Toggles RPG mode for the controlling player. Entering needs IsProno to be false; leaving
        /// is allowed in any posture. The inner Iscontrol check repeats the outer one.
        /// </summary>
        public void ButtonMisslePressed()
        {
            if (Iscontrol)
            {
                if (Iscontrol)
                {
                    if (!IsRPG)
                    {
                        if (!IsProno)
                        {
                            ModesPlayer("RPG");

                        }
                    }
                    else
                        ModesPlayer("NoRPG");
                }
            }
        }
        /// <summary>
        /// Toggles axe mode through ModesPlayer, choosing "Axe" or "NoAxe" from IsModeAxe. Besides
        /// the button, ButtonMedicinePressed calls it to leave axe mode.
        /// </summary>
        public void Axe()
        {
            if (Iscontrol)
            {
                if (!IsModeAxe)
                {
                   
                    ModesPlayer("Axe");
                }
                else
                    ModesPlayer("NoAxe");
            }
        }
        #region mode
        /// <summary>
        /// Toggles grenade mode through ModesPlayer, choosing "Grendle" or "NoGrendle" from
        /// IsGrendle, for the controlling player only.
        /// </summary>
        public void GrendChoose()
        {
            if (Iscontrol)
            {
                if (!IsGrendle)
                {
                    ModesPlayer("Grendle");
                }
                else
                    ModesPlayer("NoGrendle");
            }
        }
        #endregion
        /// <summary>
        /// ShowAxe and HideAxe only switch AxeObject's active state. Nothing in this code calls
        /// them.
        /// </summary>
        private void ShowAxe()
        {
            AxeObject.SetActive(true);
        }
        private void HideAxe()
        {
            AxeObject.SetActive(false);
        }

    }
}

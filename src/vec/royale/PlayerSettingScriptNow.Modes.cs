/*
 * Handles a player's item modes, building toggle, ammo transfer and blue-zone check. ModesPlayer
 * takes a mode string, sets the posture and mode flags, animator parameters and panels, and leaves
 * one joystick group visible. It then broadcasts the hand item to every client through Photon
 * RPCs. When a bag slot is flagged available through Is1Avalibe or Is2Avalibe, ModesPlayer also
 * activates that slot's weapon. AddBulletToWeapon uses the same slots, matching BagWharHave
 * entries against WeaponNowList indices to find the Gun_Bullets and Gshdh_Bullets counters to move
 * ammo between. OnTriggerStay resets the blue-zone timer, and DisCanCheckStay turns that check
 * off.
 */
using UnityEngine.UI;
using UnityEngine;



namespace vec.royale
{
    public partial class PlayerSettingScriptNow : Photon.PunBehaviour, IPunObservable
    {

        /// <summary>
        /// Each recognised mode has its own independent if block, so an unknown string such as
        /// "axe" changes nothing. "Axe", "Grendle" and "RPG" share one pattern: set flags and UI,
        /// send SwitchWeaponHand with a mode-specific number, and consume any flagged bag slot.
        /// "NoAxe", "NoGrendle" and "NoRPG" restore the hand joysticks and send a different number.
        /// </summary>
        public void ModesPlayer(string Mode)
        {
            #region Axe
            // Forces a standing posture, because all three posture flags are set here regardless
            // of the previous state.
            if (Mode == "Axe")
            {
                IsProno = false;
                IsCroshing = false;
                IsStanding = true;
                // Moves the camera holder to a fixed local offset, and only this mode does so. The
                // other modes leave the camera wherever it was.
                CubeCamera.transform.localPosition = new Vector3(1.2f, 2.5f, -0.7f);
                GunPoint.SetActive(false);
                animator.SetInteger("HandMoves", 1);
                IsModeAxe = true;
                IsModeWeapon = false;
                // Axe is the only mode that writes -1 to "State". The other modes write 0, and
                // only NoAxe does so unconditionally.
                animator.SetInteger("State", -1);
                PanalAxe.SetActive(true);

                IsGrendle = false;
                IsRPG = false;

                PanalRPG.SetActive(false);
                animator.SetBool("IsRPGRocket", false);

                // Of the eight joystick objects, only Axejoystick stays on. The fire joysticks are
                // switched off in every mode in this method.
                Firejoystick.SetActive(false);
                Firejoystick2.SetActive(false);
                
                handjoystick.SetActive(false);
                handjoystick2.SetActive(false);

                Axejoystick.SetActive(true);

                Grendlejoystick.SetActive(false);

                RPGjoystick.SetActive(false);

                // Slot 0 is checked before slot 1. If both flags are set, only BagWharHave[0] is
                // activated, but both flags are still cleared below.
                if (Is1Avalibe)
                {

                    // PhotonTargets.All runs the RPC on every client, including this one. The
                    // owner's NickName is passed so receivers can pick the right player.
                    GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 15);

                    // Sends ActiveWeaponBag once for every index whose WeaponNowList entry equals
                    // the slot's item. With duplicate entries, several RPCs go out, and with no
                    // match, none do.
                    for (int i = 0; i < WeaponNowList.Length; i++)
                    {
                        if (BagWharHave[0] == WeaponNowList[i])
                        {
                            GetComponent<PhotonView>().RPC("ActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, i);
                        }
                    }
                    
                    // Every branch ends by clearing both availability flags and hiding both slot
                    // panels, so a slot is consumed at most once per mode switch.
                    Is2Avalibe = false;
                    Is1Avalibe = false;
                    showpanalweapon2.SetActive(false);
                    showpanalweapon1.SetActive(false);
                }
                else if (Is2Avalibe)
                {

                    GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 15);

                    for (int i = 0; i < WeaponNowList.Length; i++)
                    {
                        if (BagWharHave[1] == WeaponNowList[i])
                        {
                            GetComponent<PhotonView>().RPC("ActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, i);
                        }

                    }
                    
                    Is2Avalibe = false;
                    Is1Avalibe = false;
                    showpanalweapon2.SetActive(false);
                    showpanalweapon1.SetActive(false);
                }
                else
                {
                    // With no slot flagged, the hand item is still switched, so the mode change is
                    // broadcast even when no bag weapon is activated.
                    GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 15);
                    Is2Avalibe = false;
                    Is1Avalibe = false;
                    showpanalweapon2.SetActive(false);
                    showpanalweapon1.SetActive(false);
                }

            }
            #endregion

            #region NoAxe
            // Restores the hand joysticks and turns off the axe. It does not touch IsGrendle,
            // IsRPG, GunPoint or IsModeWeapon.
            if (Mode == "NoAxe")
            {
                IsProno = false;
                IsCroshing = false;
                IsStanding = true;
                animator.SetInteger("HandMoves", 1);
                IsModeAxe = false;
                animator.SetInteger("State", 0);
                PanalAxe.SetActive(false);


                Firejoystick.SetActive(false);
                Firejoystick2.SetActive(false);
               
                handjoystick.SetActive(true);
                handjoystick2.SetActive(true);

                Axejoystick.SetActive(false);

                Grendlejoystick.SetActive(false);

                RPGjoystick.SetActive(false);

                // The value 500 here differs from the 200 sent by NoGrendle and NoRPG.
                GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 500);


            }
            #endregion

            #region GrendleMode

            #region IsGrendle
            // Turns off the gun point, the RPG flag and panel, and the axe. IsModeWeapon is left
            // as it was.
            if (Mode == "Grendle")
            {

                GunPoint.SetActive(false);

                IsGrendle = true;
                Debug.Log(" IsGrendle = true;");

                // "State" is reset only while standing. A crouched or prone player keeps the
                // current animator state.
                if (IsStanding)
                {
                    animator.SetInteger("State", 0);
                }



                Firejoystick.SetActive(false);
                Firejoystick2.SetActive(false);

                handjoystick.SetActive(false);
                handjoystick2.SetActive(false);

                Axejoystick.SetActive(false);

                Grendlejoystick.SetActive(true);

                RPGjoystick.SetActive(false);

                IsModeAxe = false;
                PanalAxe.SetActive(false);
                IsRPG = false;
                PanalRPG.SetActive(false);
                animator.SetBool("IsRPGRocket", false);

                // Same slot handling as the axe mode, but with 16 as the hand value.
                if (Is1Avalibe)
                {

                    GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 16);

                    for (int i = 0; i < WeaponNowList.Length; i++)
                    {
                        if (BagWharHave[0] == WeaponNowList[i])
                        {
                            GetComponent<PhotonView>().RPC("ActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, i);
                        }
                    }
                    
                    Is2Avalibe = false;
                    Is1Avalibe = false;
                    showpanalweapon2.SetActive(false);
                    showpanalweapon1.SetActive(false);
                }
                else if (Is2Avalibe)
                {

                    GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 16);

                    for (int i = 0; i < WeaponNowList.Length; i++)
                    {
                        if (BagWharHave[1] == WeaponNowList[i])
                        {
                            GetComponent<PhotonView>().RPC("ActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, i);
                        }

                    }
                    
                    Is2Avalibe = false;
                    Is1Avalibe = false;
                    showpanalweapon2.SetActive(false);
                    showpanalweapon1.SetActive(false);
                }
                else
                {
                    GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 16);
                    Is2Avalibe = false;
                    Is1Avalibe = false;
                    showpanalweapon2.SetActive(false);
                    showpanalweapon1.SetActive(false);
                }

            }
            #endregion

            #region NoGrendle
            // Clears only the grenade flag and gives control back to the hand joysticks.
            if (Mode == "NoGrendle")
            {
                IsGrendle = false;
                Debug.Log(" IsGrendle = false;");
                if (IsStanding)
                {
                    animator.SetInteger("State", 0);
                }


                Firejoystick.SetActive(false);
                Firejoystick2.SetActive(false);

                handjoystick.SetActive(true);
                handjoystick2.SetActive(true);

                Axejoystick.SetActive(false);

                Grendlejoystick.SetActive(false);

                RPGjoystick.SetActive(false);

                // Sends 200 as the hand value, the same value NoRPG sends.
                GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 200);
            }
            #endregion
            #endregion

            #region RPGMode

            #region IsRPG
            // The only mode here that turns on the gun point and sets IsModeWeapon. It also raises
            // the "IsRPGRocket" animator bool, which Axe, Grendle and NoRPG clear.
            if (Mode == "RPG")
            {
                GunPoint.SetActive(true);
                animator.SetBool("IsRPGRocket", true);
                IsModeWeapon = true;

                if (IsStanding)
                {
                    animator.SetInteger("State", 0);
                }


                Firejoystick.SetActive(false);
                Firejoystick2.SetActive(false);

                handjoystick.SetActive(false);
                handjoystick2.SetActive(false);

                Axejoystick.SetActive(false);

                Grendlejoystick.SetActive(false);

                RPGjoystick.SetActive(true);

                IsModeAxe = false;
                PanalAxe.SetActive(false);
                IsRPG = true;
                PanalRPG.SetActive(true);

                // Same slot handling as the other item modes, with 17 as the hand value.
                if (Is1Avalibe)
                {

                    GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 17);

                    for (int i = 0; i < WeaponNowList.Length; i++)
                    {
                        if (BagWharHave[0] == WeaponNowList[i])
                        {
                            GetComponent<PhotonView>().RPC("ActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, i);
                        }
                    }

                   
                    Is2Avalibe = false;
                    Is1Avalibe = false;
                    showpanalweapon2.SetActive(false);
                    showpanalweapon1.SetActive(false);
                }
                else if (Is2Avalibe)
                {

                    GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 17);

                    for (int i = 0; i < WeaponNowList.Length; i++)
                    {
                        if (BagWharHave[1] == WeaponNowList[i])
                        {
                            GetComponent<PhotonView>().RPC("ActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, i);
                        }

                    }

                  

                    Is2Avalibe = false;
                    Is1Avalibe = false;
                    showpanalweapon2.SetActive(false);
                    showpanalweapon1.SetActive(false);
                }
                else
                {
                    GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 17);
                    Is2Avalibe = false;
                    Is1Avalibe = false;
                    showpanalweapon2.SetActive(false);
                    showpanalweapon1.SetActive(false);
                }

            }
            #endregion

            #region NoRPG
            // Undoes what the RPG mode set: gun point, IsModeWeapon, the RPG flag, panel and
            // animator bool. It then restores the hand joysticks.
            if (Mode == "NoRPG")
            {
                GunPoint.SetActive(false);

                IsModeWeapon = false;
                IsRPG = false;
                PanalRPG.SetActive(false);
                animator.SetBool("IsRPGRocket", false);
                Debug.Log(" IsRPG = false;");
                if (IsStanding)
                {
                    animator.SetInteger("State", 0);
                }


                Firejoystick.SetActive(false);
                Firejoystick2.SetActive(false);

                handjoystick.SetActive(true);
                handjoystick2.SetActive(true);

                Axejoystick.SetActive(false);

                Grendlejoystick.SetActive(false);

                RPGjoystick.SetActive(false);


                // This sends the same hand value as NoGrendle.
                GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 200);
            }
            #endregion

            #endregion
        }


        /// <summary>
        /// Flips IsModeBuilding. Entering shows the building panel and its three prop buttons and
        /// hides State1UI, and leaving reverses each of these.
        /// </summary>
        public void BuildingPressed()
        {
            // When Iscontrol is false, a press does nothing, and the UI and flag stay as they are.
            if (Iscontrol)
            {
                if (!IsModeBuilding)
                {
                    IsModeBuilding = true;
                    PanalBuilding.SetActive(true);
                    PropUpButton.SetActive(true);
                    PropSquareButton.SetActive(true);
                    PropForwadrButton.SetActive(true);
                    State1UI.SetActive(false);


                }
                else
                {
                    IsModeBuilding = false;
                    PanalBuilding.SetActive(false);
                    PropUpButton.SetActive(false);
                    PropSquareButton.SetActive(false);
                    PropForwadrButton.SetActive(false);
                    State1UI.SetActive(true);
                }
            }
        }

        

        /// <summary>
        /// Moves bullets from Gun_Bullets into Gshdh_Bullets for the weapon in the chosen slot. The
        /// counter receiving them is capped at 5 for items in Weapon5BulletList and at 30
        /// otherwise. The total of the two counters is kept.
        /// </summary>
        public void AddBulletToWeapon(int reserveBullets, string weaponSlot, int magazineSize)
        {
            // reserveBullets only acts as a gate: zero or a negative value skips everything, and
            // its size is not used in the transfer.
            if (reserveBullets > 0)
            {
                // The slot arrives as the text "0" or "1". Any other string transfers nothing.
                if (weaponSlot == "0")
                {
                    for (int i = 0; i < WeaponNowList.Length; i++)
                    {
                        // WeaponNowList, Weapon5BulletList, Gun_Bullets and Gshdh_Bullets are all
                        // indexed by the same i. Each must therefore be at least as long as
                        // WeaponNowList.
                        if (BagWharHave[0] == WeaponNowList[i])
                        {
                            // The 5-round cap applies only when the Weapon5BulletList entry at the
                            // same index also equals the slot's item.
                            if (BagWharHave[0] == Weapon5BulletList[i])
                            {
                                if (Gun_Bullets[i] >= 5)
                                {
                                    Gun_Bullets[i] -= 5;
                                    Gshdh_Bullets[i] += 5;

                                    // Any amount over the cap is handed back. For example, with
                                    // Gun_Bullets 12 and Gshdh_Bullets 3, the values go to 7 and
                                    // 8, then the excess of 3 makes them 10 and 5.
                                    if (Gshdh_Bullets[i] > 5)
                                    {
                                        int excess = Gshdh_Bullets[i] - 5;
                                        Gun_Bullets[i] += excess;
                                        Gshdh_Bullets[i] -= excess;
                                    }
                                }
                                else
                                {
                                    // With fewer than 5 in Gun_Bullets, all of it is moved before
                                    // the cap is applied. For example, with 2 and 4, the values go
                                    // to 0 and 6, then back to 1 and 5.
                                    Gshdh_Bullets[i] += Gun_Bullets[i];
                                    Gun_Bullets[i] = 0;
                                    if (Gshdh_Bullets[i] > 5)
                                    {
                                        int excess = Gshdh_Bullets[i] - 5;
                                        Gun_Bullets[i] += excess;
                                        Gshdh_Bullets[i] -= excess;
                                    }
                                }
                            }
                            else
                            {
                                // Same transfer with a 30 cap. For example, with Gun_Bullets 40
                                // and Gshdh_Bullets 10, the values go to 10 and 40, then the
                                // excess of 10 makes them 20 and 30.
                                if (Gun_Bullets[i] >= 30)
                                {
                                    Gun_Bullets[i] -= 30;
                                    Gshdh_Bullets[i] += 30;

                                    if (Gshdh_Bullets[i] > 30)
                                    {
                                        int excess = Gshdh_Bullets[i] - 30;
                                        Gun_Bullets[i] += excess;
                                        Gshdh_Bullets[i] -= excess;
                                    }
                                }
                                else
                                {
                                    Gshdh_Bullets[i] += Gun_Bullets[i];
                                    Gun_Bullets[i] = 0;
                                    if (Gshdh_Bullets[i] > 30)
                                    {
                                        int excess = Gshdh_Bullets[i] - 30;
                                        Gun_Bullets[i] += excess;
                                        Gshdh_Bullets[i] -= excess;
                                    }
                                }
                            }
                        }
                    }
                }


                // Slot "1" repeats the slot "0" logic using BagWharHave[1]. Both checks are
                // separate ifs, but a single string can match only one of them.
                if (weaponSlot == "1")
                {
                    for (int i = 0; i < WeaponNowList.Length; i++)
                    {
                        if (BagWharHave[1] == WeaponNowList[i])
                        {
                            if (BagWharHave[1] == Weapon5BulletList[i])
                            {
                                if (Gun_Bullets[i] >= 5)
                                {
                                    Gun_Bullets[i] -= 5;
                                    Gshdh_Bullets[i] += 5;

                                    if (Gshdh_Bullets[i] > 5)
                                    {
                                        int excess = Gshdh_Bullets[i] - 5;
                                        Gun_Bullets[i] += excess;
                                        Gshdh_Bullets[i] -= excess;
                                    }
                                }
                                else
                                {
                                    Gshdh_Bullets[i] += Gun_Bullets[i];
                                    Gun_Bullets[i] = 0;
                                    if (Gshdh_Bullets[i] > 5)
                                    {
                                        int excess = Gshdh_Bullets[i] - 5;
                                        Gun_Bullets[i] += excess;
                                        Gshdh_Bullets[i] -= excess;
                                    }
                                }
                            }
                            else
                            {
                                if (Gun_Bullets[i] >= 30)
                                {
                                    Gun_Bullets[i] -= 30;
                                    Gshdh_Bullets[i] += 30;

                                    if (Gshdh_Bullets[i] > 30)
                                    {
                                        int excess = Gshdh_Bullets[i] - 30;
                                        Gun_Bullets[i] += excess;
                                        Gshdh_Bullets[i] -= excess;
                                    }
                                }
                                else
                                {
                                    Gshdh_Bullets[i] += Gun_Bullets[i];
                                    Gun_Bullets[i] = 0;
                                    if (Gshdh_Bullets[i] > 30)
                                    {
                                        int excess = Gshdh_Bullets[i] - 30;
                                        Gun_Bullets[i] += excess;
                                        Gshdh_Bullets[i] -= excess;
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }


        /// <summary>
        /// Turns off the blue-zone check in OnTriggerStay until CanCheckStay is set true again.
        /// </summary>
        void DisCanCheckStay()
        {
            CanCheckStay = false;
        }

        /// <summary>
        /// Unity calls this on every physics step while another collider stays inside a trigger on
        /// this object.
        /// </summary>
        void OnTriggerStay(Collider other)
        {
            // Only the locally owned copy of the player updates its blue-zone state. Remote copies
            // skip the check, and so does any copy where the check is disabled.
            if (CanCheckStay && photonView.isMine)
            {

                if (other.tag == "BlueZone")
                {
                    Debug.Log("i'm fine i'm in blue :)");
                    IsOutBlueZone = false;
                    TimeOutBlueZone = 4f;
                    // Clearing CanCheckStay makes this block run at most once per enable, rather
                    // than on every physics step while in the zone. Before that, TimeOutBlueZone
                    // is reset to 4 seconds.
                    CanCheckStay = false;

                }

            }
        }

    }

}

/*
 * Handles the local player's trigger exits and on-screen buttons in a Photon match. Leaving a
 * trigger clears zone, loot-box, revive and door prompts; the stance buttons toggle crouch and
 * prone, moving the camera pivot and dropping axe or RPG mode; the two slot buttons equip or
 * holster a bag weapon; opening a box rolls random loot; and Jump drops the player out of the
 * plane. Changes that other players must see go out as RPCs to PhotonTargets.All through this
 * object's PhotonView, usually naming the sender by its owner's NickName. UI panels, joysticks,
 * animator parameters and flags such as IsCroshing, IsProno, IsStanding, Is1Avalibe and Is2Avalibe
 * are shared state that each handler reads and rewrites. The stance and slot handlers do nothing
 * unless Iscontrol is true, and Jump is the handler here that sets it.
 */
using System;
using Photon;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Networking;
using System.Linq;
namespace vec.royale
{
    public partial class PlayerSettingScriptNow : PunBehaviour, IPunObservable
    {

        /// <summary>
        /// Runs for every collider that leaves this player's trigger, but acts only for a human
        /// player on the owning client. Zone and loot-box prompts are cleared only after the match
        /// has started, GONowToPlane is set and Health is above zero. The Hurt and Door cases below
        /// sit outside those checks and run whenever the first condition holds.
        /// </summary>
        private void OnTriggerExit(Collider other)
        {              
                if (Bot == false && (photonView.isMine == true))
            { 
                         if ((IsStartGame == true))
                        {
                                 if(GONowToPlane == true)
                                 {
                                if (Health > 0)
                                {
                                    // numberList drops by one on every qualifying exit, whatever
                                    // the tag. Any matching increment therefore has to cover the
                                    // same tags and conditions, or the count drifts.
                                    numberList--;
                                    Debug.Log("something Exit");
                                    // The prompt object is looked up by a name built from the tag,
                                    // e.g. tag "WeaponBox" gives "WeaponBoxUI". GameObject.Find
                                    // returns only the first active object with that name.
                                    Destroy(GameObject.Find(other.tag + "UI"));
                                    // Skipped once the game has ended, so leaving the zone at that
                                    // point sets nothing.
                                    if ((other.tag == "BlueZone") && (IsGameEnd == false))
                                    {
                                        Debug.Log("blue zone left !!!!");
                                        // Sets a 4-second value together with the IsOutBlueZone
                                        // flag.
                                        TimeOutBlueZone = 4f;
                                        IsOutBlueZone = true;
                                    }
                                    // Weapon boxes and ammo boxes share one prompt, so leaving
                                    // either kind blanks the text and hides both the weapon and
                                    // ammo icons.
                                    if ((other.tag == "WeaponBox"))
                                    {
                                        WeaponBoxUIText.text = "";
                                        WeaponBoxUI.SetActive(false);
                                        WeaponUIImage.SetActive(false);
                                        AmmoUIImage.SetActive(false);
                                    }
                                    if ((other.tag == "AmmoBox"))
                                    {
                                        WeaponBoxUIText.text = "";
                                        WeaponBoxUI.SetActive(false);
                                        WeaponUIImage.SetActive(false);
                                        AmmoUIImage.SetActive(false);
                                    }
                                }
                            }
                        }
                        // Leaving a hurt teammate's area cancels any revive in progress. If
                        // healing had started, every client is told to stop helping the friend
                        // named in namefriendtohelphim, and the local revive timer, prompt and
                        // target name are reset.
                        if ((other.tag == "Hurt"))
                        {
                            if (IsHealingFriendNow == true)
                            {
                                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("StopHelpFriend", PhotonTargets.All, namefriendtohelphim);
                            }
                            HelpFriendHurt = false;
                            HelpUIImage.SetActive(false);
                            HelpFriendHurt = false;
                            CountHealingFriend.SetActive(false);
                            // Restores the revive duration to 8 for the next attempt.
                            FloatHelpFriendHurt = 8f;
                            TextCountHealingFriend.text = "";
                            IsHealingFriendNow = false;
                            namefriendtohelphim = "";
                            // HelpFriendButtonPressed crouches the player to revive, so this
                            // stands them back up. ChrosingButton toggles, and does nothing while
                            // Iscontrol is false.
                            if (IsCroshing == true)
                            {
                                ChrosingButton();
                            }
                        }
                // The door prompt is cleared even before the match starts.
                if ((other.tag == "Door"))
                {                    
                    DoorStateText.text = "";
                    DoorStateUI.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Starts reviving the teammate whose name is stored in namefriendtohelphim by sending
        /// HelpFriend to all clients. It then hides the help prompt and crouches the player unless
        /// they are already crouched. Leaving the Hurt trigger undoes all of this.
        /// </summary>
        public void HelpFriendButtonPressed()
        {
            // GetComponent<PlayerSettingScriptNow>() returns a component on this same GameObject,
            // so the chain resolves to this object's own PhotonView.
            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("HelpFriend", PhotonTargets.All, namefriendtohelphim);
            HelpFriendHurt = true;
            HelpUIImage.SetActive(false);
            if (IsCroshing == false)
            {
                ChrosingButton();
            }
        }
        /// <summary>
        /// Only the owning client reacts. Help is accepted when no heal from a friend is already
        /// running and Health is above -0.5, so a player at 0 health can be helped while one at -1
        /// cannot.
        /// </summary>
        public void StartHelpComeFromFriend()
        {
            if ((photonView.isMine == true))
            {
                if (IsHealingHelpFromFriendNow == false && Health > -0.5f)
                {
                    HelpFromFriend = true;
                }
            }
        }
        /// <summary>
        /// Cancels an incoming revive on the owning client and puts the timer back to 7, so the
        /// next attempt starts from the full duration.
        /// </summary>
        public void StoptHelpComeFromFriend()
        {
            if ((photonView.isMine == true))
            {
                HelpFromFriend = false;
                CountHealingHelpFromFriend.SetActive(false);
                FloatHelpFromFriend = 7f;
                TextCountHealingHelpFromFriend.text = "";
                IsHealingHelpFromFriendNow = false;
            }
        }

        /// <summary>
        /// Sends ChangeClothees with this owner's NickName and the fixed values 0 and 5 to all
        /// clients, but only when the player is not on a zip line.
        /// </summary>
        void CheckIfNotZip()
        {
            if (IsZipLineMode == false)
            {
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, photonView.owner.NickName, 0, 5);
            }
        }
        /// <summary>
        /// Leaves zip-line mode and sends the same ChangeClothees call as CheckIfNotZip. The flag
        /// is cleared first, so repeated calls send the RPC only once.
        /// </summary>
        public void DisableZipLine()
        {
            if (IsZipLineMode == true)
            {
                IsZipLineMode = false;
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, photonView.owner.NickName, 0, 5);
            }
        }
        /// <summary>
        /// Forwards the given door identifier unchanged to every client through the DoorChangee
        /// RPC.
        /// </summary>
        public void DoorIsChange(string WhatDoor)
        {
            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("DoorChangee", PhotonTargets.All, WhatDoor);           
        }
        /// <summary>
        /// Toggles between crouch and standing. Going down sets animator State 2, clears prone and
        /// standing, and lowers the camera pivot, so calling it while prone moves straight to
        /// crouch. Coming up picks State 1 when a weapon is equipped, or State 0 otherwise, and
        /// restores the standing pivot. Crouching also drops axe mode: the hand joysticks come
        /// back, the fire, axe, grenade and RPG joysticks hide, and all clients get
        /// SwitchWeaponHand with 500.
        /// </summary>
        public void ChrosingButton()
        {
            if (Iscontrol ==true)
            {
                if (IsCroshing == false)
                {
                    animator.SetInteger("State", 2);
                    IsCroshing = true;
                    IsProno = false;
                    IsStanding = false;
                    // The crouch pivot is 1 unit lower than standing (1.5 against 2.5) and moves
                    // from z -0.7 to 0.
                    CubeCamera.transform.localPosition = new Vector3(1.2f, 1.5f, 0f);
                    if(IsModeAxe == true)
                    {
                        animator.SetInteger("HandMoves", 1);
                        IsModeAxe = false;
                        PanalAxe.SetActive(false);
                        Firejoystick.SetActive(false);
                        Firejoystick2.SetActive(false);
                        handjoystick.SetActive(true);
                        handjoystick2.SetActive(true);
                        Axejoystick.SetActive(false);
                        Grendlejoystick.SetActive(false);
                        RPGjoystick.SetActive(false);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 500);
                    }
                }
                else if (IsCroshing == true)
                {
                    if (IsModeWeapon == true)
                    {
                        animator.SetInteger("State", 1);
                    }
                    else
                    {
                        animator.SetInteger("State", 0);
                    }
                    IsCroshing = false;
                    IsStanding = true;
                    // This is the same standing pivot that PronoButton restores, so both stances
                    // return the camera to one place.
                    CubeCamera.transform.localPosition = new Vector3(1.2f, 2.5f, -0.7f);
                }
            }
        }

        /// <summary>
        /// Toggles prone. Going down sets State 3, clears crouch and standing, and moves the camera
        /// pivot down to y 0.5 and forward to z 0.9. It drops axe mode (SwitchWeaponHand 500) and
        /// RPG mode (SwitchWeaponHand 200) with the same joystick reset as crouching. Leaving prone
        /// always returns to standing rather than crouch, with State 1 or 0 depending on
        /// IsModeWeapon.
        /// </summary>
        public void PronoButton()
        {
            if (Iscontrol == true)
            {
                if (IsProno == false)
                {
                    IsProno = true;
                    IsCroshing = false;
                    IsStanding = false;
                    animator.SetInteger("State", 3);
                    CubeCamera.transform.localPosition = new Vector3(1.2f, 0.5f, 0.9f);
                    if (IsModeAxe == true)
                    {
                        animator.SetInteger("HandMoves", 1);
                        IsModeAxe = false;
                        PanalAxe.SetActive(false);
                        Firejoystick.SetActive(false);
                        Firejoystick2.SetActive(false);
                        handjoystick.SetActive(true);
                        handjoystick2.SetActive(true);
                        Axejoystick.SetActive(false);
                        Grendlejoystick.SetActive(false);
                        RPGjoystick.SetActive(false);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 500);
                    }
                    // Unlike ChrosingButton, going prone also leaves RPG mode and clears the
                    // animator's IsRPGRocket flag.
                    if (IsRPG == true)
                    {
                        IsRPG = false;
                        PanalRPG.SetActive(false);
                        animator.SetBool("IsRPGRocket", false);
                        Debug.Log(" IsRPG = false;");
                        Firejoystick.SetActive(false);
                        Firejoystick2.SetActive(false);
                        handjoystick.SetActive(true);
                        handjoystick2.SetActive(true);
                        Axejoystick.SetActive(false);
                        Grendlejoystick.SetActive(false);
                        RPGjoystick.SetActive(false);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 200);
                    }
                }
                else if (IsProno == true)
                {
                    IsProno = false;
                    IsStanding = true;
                    if (IsModeWeapon == true)
                    {
                        animator.SetInteger("State", 1);
                    }
                    else
                    {
                        animator.SetInteger("State", 0);
                    }
                    CubeCamera.transform.localPosition = new Vector3(1.2f, 2.5f, -0.7f);
                }
            }
        }
        /// <summary>
        /// Slot 1 button. When bag slot 0 holds a weapon and is not the active slot, it equips it;
        /// pressing again while it is active holsters it. If slot 0 is "none" and inactive, nothing
        /// happens. Equipping also clears Is2Avalibe, so pressing this while slot 2 is drawn
        /// switches weapons directly.
        /// </summary>
        public void ButtonMenuPressed1()
        {
            if (Iscontrol == true)
            {
                if ((BagWharHave[0] != "none") && (Is1Avalibe == false))
                {
                    IsModeWeapon = true;
                    animator.SetInteger("HandMoves", 1);
                    IsModeAxe = false;
                    IsGrendle = false;
                    PanalAxe.SetActive(false);
                    IsRPG = false;
                    PanalRPG.SetActive(false);
                    animator.SetBool("IsRPGRocket", false);
                    GunPoint.SetActive(true);
                    Firejoystick.SetActive(true);
                    Firejoystick2.SetActive(true);
                    handjoystick.SetActive(false);
                    handjoystick2.SetActive(false);
                    Axejoystick.SetActive(false);
                    Grendlejoystick.SetActive(false);
                    RPGjoystick.SetActive(false);
                    Is2Avalibe = false;
                    Is1Avalibe = true;

                    // Linear search of WeaponNowList by name; the index found is the value sent in
                    // SwitchWeaponHand. A name not in the list sends nothing, and a name listed
                    // twice sends one RPC per match.
                    for (int weaponIndex = 0; weaponIndex < WeaponNowList.Length; weaponIndex++)
                    {
                        if (WeaponNowList[weaponIndex] == BagWharHave[0])
                        {
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, weaponIndex);
                        }
                    }
                    animator.SetFloat("Speed_f", 0f);
                    // State 1 is applied only when standing, so crouch or prone keep their
                    // animator state while the weapon is drawn.
                    if (IsStanding == true)
                    {
                        animator.SetInteger("State", 1);
                    }
                    showpanalweapon2.SetActive(false);
                    showpanalweapon1.SetActive(true);
                    // The drawn weapon gets InActiveWeaponBag and the other slot's weapon gets
                    // ActiveWeaponBag, both keyed by their WeaponNowList index. If slot 1 holds a
                    // name absent from the list, the second loop sends nothing.
                    for (int weaponIndex = 0; weaponIndex < WeaponNowList.Length; weaponIndex++)
                    {
                        if (BagWharHave[0] == WeaponNowList[weaponIndex])
                        {
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, weaponIndex);
                        }
                    }
                    for (int weaponIndex = 0; weaponIndex < WeaponNowList.Length; weaponIndex++)
                    {
                        if (BagWharHave[1] == WeaponNowList[weaponIndex])
                        {
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, weaponIndex);
                        }
                    }
                }
                else if (Is1Avalibe == true)
                {
                    // Holster branch: every weapon mode is cleared, the hand joysticks return and
                    // the gun point hides.
                    animator.SetInteger("HandMoves", 1);
                    IsModeAxe = false;
                    IsGrendle = false;
                    IsModeWeapon = false;
                    PanalAxe.SetActive(false);
                    IsRPG = false;
                    PanalRPG.SetActive(false);
                    animator.SetBool("IsRPGRocket", false);
                    GunPoint.SetActive(false);
                    Firejoystick.SetActive(false);
                    Firejoystick2.SetActive(false);
                    handjoystick.SetActive(true);
                    handjoystick2.SetActive(true);
                    Axejoystick.SetActive(false);
                    Grendlejoystick.SetActive(false);
                    RPGjoystick.SetActive(false);
                    // Sends the fixed value 50 instead of a list index, once per entry that
                    // matches the slot 0 name.
                    for (int weaponIndex = 0; weaponIndex < WeaponNowList.Length; weaponIndex++)
                    {
                        if (WeaponNowList[weaponIndex] == BagWharHave[0])
                        {
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 50);
                        }
                    }
                    Is2Avalibe = false;
                    Is1Avalibe = false;
                    // Slot 0's weapon gets ActiveWeaponBag again once it is put away. State drops
                    // to 0 only when standing, and both slot panels hide.
                    for (int weaponIndex = 0; weaponIndex < WeaponNowList.Length; weaponIndex++)
                    {
                        if (BagWharHave[0] == WeaponNowList[weaponIndex])
                        {
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, weaponIndex);
                        }
                    }
                    if (IsStanding == true)
                    {
                        animator.SetInteger("State", 0);
                    }
                    animator.SetFloat("Speed_f", 0f);
                    showpanalweapon2.SetActive(false);
                    showpanalweapon1.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Mirror of ButtonMenuPressed1 for bag slot 1: it equips when the slot holds a weapon and
        /// is not active, and holsters when it is. The equip branch swaps which slot gets
        /// InActiveWeaponBag and which gets ActiveWeaponBag. It also clears Is1Avalibe, so
        /// switching from slot 1 is direct.
        /// </summary>
        public void ButtonMenuPressed2()
        {
            if (Iscontrol == true)
            {
                if ((BagWharHave[1] != "none") && (Is2Avalibe == false))
                {
                    IsModeWeapon = true;
                    animator.SetInteger("HandMoves", 1);
                    IsModeAxe = false;
                    IsGrendle = false;
                    PanalAxe.SetActive(false);
                    IsRPG = false;
                    PanalRPG.SetActive(false);
                    animator.SetBool("IsRPGRocket", false);
                    GunPoint.SetActive(true);
                    Firejoystick.SetActive(true);
                    Firejoystick2.SetActive(true);
                    handjoystick.SetActive(false);
                    handjoystick2.SetActive(false);
                    Axejoystick.SetActive(false);
                    Grendlejoystick.SetActive(false);
                    RPGjoystick.SetActive(false);
                    Is1Avalibe = false;
                    Is2Avalibe = true;
                    for (int weaponIndex = 0; weaponIndex < WeaponNowList.Length; weaponIndex++)
                    {
                        if (WeaponNowList[weaponIndex] == BagWharHave[1])
                        {
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, weaponIndex);
                        }
                    }
                    animator.SetFloat("Speed_f", 0f);
                    if (IsStanding == true)
                    {
                        animator.SetInteger("State", 1);
                    }
                    showpanalweapon1.SetActive(false);
                    showpanalweapon2.SetActive(true);
                    for (int weaponIndex = 0; weaponIndex < WeaponNowList.Length; weaponIndex++)
                    {
                        if (BagWharHave[1] == WeaponNowList[weaponIndex])
                        {
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("InActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, weaponIndex);
                        }
                    }
                    for (int weaponIndex = 0; weaponIndex < WeaponNowList.Length; weaponIndex++)
                    {
                        if (BagWharHave[0] == WeaponNowList[weaponIndex])
                        {
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, weaponIndex);
                        }
                    }
                }
                else if (Is2Avalibe == true)
                {
                    animator.SetInteger("HandMoves", 1);
                    IsModeAxe = false;
                    IsGrendle = false;
                    IsModeWeapon = false;
                    PanalAxe.SetActive(false);
                    IsRPG = false;
                    PanalRPG.SetActive(false);
                    animator.SetBool("IsRPGRocket", false);
                    GunPoint.SetActive(false);
                    Firejoystick.SetActive(false);
                    Firejoystick2.SetActive(false);
                    handjoystick.SetActive(true);
                    handjoystick2.SetActive(true);
                    Axejoystick.SetActive(false);
                    Grendlejoystick.SetActive(false);
                    RPGjoystick.SetActive(false);
                    for (int weaponIndex = 0; weaponIndex < WeaponNowList.Length; weaponIndex++)
                    {
                        if (WeaponNowList[weaponIndex] == BagWharHave[1])
                        {
                            // The holster branch sends 200 here, where the slot 1 button sends 50.
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 200);
                        }
                    }
                    Is2Avalibe = false;
                    Is1Avalibe = false;
                    for (int weaponIndex = 0; weaponIndex < WeaponNowList.Length; weaponIndex++)
                    {
                        if (BagWharHave[1] == WeaponNowList[weaponIndex])
                        {
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveWeaponBag", PhotonTargets.All, photonView.owner.NickName, weaponIndex);
                        }
                    }
                    if (IsStanding == true)
                    {
                        animator.SetInteger("State", 0);
                    }
                    animator.SetFloat("Speed_f", 0f);
                    showpanalweapon2.SetActive(false);
                    showpanalweapon1.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Rolls loot for an opened box and spawns each item on every client through
        /// BoxWeaponAndAmmo. Each call passes a position near (x, y, z), the item name, a random
        /// numeric name, the box name, a weapon-box flag and an amount. Each item is rolled
        /// independently, so one box can give several items. Weapon boxes roll a weapon, gear, a
        /// medkit and scopes; other boxes roll ammo biased toward the weapons in the player's bag.
        /// </summary>
        public void BoxPressednow(string Box_Name,bool IsWeapoBox , float x, float y, float z)
        {
            if (IsWeapoBox == true)
            {
                // Unity's integer Random.Range excludes the upper bound, so this gives 0 or 1 and
                // the weapon branch runs on every weapon box.
                int weaponRoll = UnityEngine.Random.Range(0,2);
                if (weaponRoll == 0 || weaponRoll == 1)
                {
                    // Duplicate entries weight the draw: AKM appears 4 times in 23 entries, so it
                    // comes out with probability 4/23. SCAR comes out with 3/23, and single
                    // entries such as AWP with 1/23.
                    string[] weaponNames = new string[] { "M16A4", "AKM", "AWP", "RPG", "SCAR", "TOMMY GUN", "M416", "UMP9", "MICRO UZI", "S686", "UMP5", "AKM", "M16A4", "M24", "UMP9", "S1897", "SCAR", "AKM", "S12K", "AKM", "RPG","GRENDLE","SCAR" };
                    int randomIndex = UnityEngine.Random.Range(0, weaponNames.Length);
                    // A random number from 1000 to 999998, turned into a string and passed as the
                    // spawned item's name.
                    string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                    // Offsets run from -3 to 2 because the upper bound is excluded, so items
                    // scatter up to 3 units on the negative side and 2 on the positive.
                    int offsetX = UnityEngine.Random.Range(-3, 3);
                    int offsetZ = UnityEngine.Random.Range(-3, 3);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, weaponNames[randomIndex], randomName, Box_Name, true, 0);
                    Debug.Log("Weapon Random is: " + weaponNames[randomIndex]);
                }
                // Values run from 0 to 3, and hitting 1 or 3 gives gear half the time. The item is
                // one of six bags or helmets, each with equal chance.
                int gearRoll = UnityEngine.Random.Range(0, 4);
                if (gearRoll == 1 || gearRoll == 3)
                {
                    string[] gearNames = new string[] { "Bag1", "Bag2", "Bag3", "Helmet1", "Helmet2", "Helmet3" };
                    int randomIndex = UnityEngine.Random.Range(0, gearNames.Length);
                    string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                    int offsetX = UnityEngine.Random.Range(-3, 3);
                    int offsetZ = UnityEngine.Random.Range(-3, 3);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, gearNames[randomIndex], randomName, Box_Name, true, 0);
                    Debug.Log("Bag&Helmet Random is: " + gearNames[randomIndex]);
                }
                // Also 1 or 3 out of 0 to 3, so a medkit drops half the time, offset -4 to 2 on
                // each axis.
                int medicRoll = UnityEngine.Random.Range(0, 4);
                if (medicRoll == 1 || medicRoll == 3)
                {
                    string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                    int offsetX = UnityEngine.Random.Range(-4, 3);
                    int offsetZ = UnityEngine.Random.Range(-4, 3);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "Medic", randomName, Box_Name, true, 0);
                    Debug.Log("*Medic*");
                }
                // One roll of 0 to 13 decides both scopes: 1 gives Scopee3 and 4 gives Scopee6,
                // each with chance 1/14. A single box never gives both.
                int scopeRoll = UnityEngine.Random.Range(0, 14);
                if (scopeRoll == 1)
                {
                    string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                    int offsetX = UnityEngine.Random.Range(-5, 6);
                    int offsetZ = UnityEngine.Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "Scopee3", randomName, Box_Name, true, 0);
                    Debug.Log("*Scopee3*");
                }
                if (scopeRoll == 4)
                {
                    string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                    int offsetX = UnityEngine.Random.Range(-5, 6);
                    int offsetZ = UnityEngine.Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "Scopee6", randomName, Box_Name, true, 0);
                    Debug.Log("*Scopee6*");
                }
            }
            else
            {
                // Values run from 0 to 4. A 0, 2 or 4 (3 in 5) gives ammo matched to the bag; the
                // other 2 in 5 give two random ammo items.
                int ammoRoll = UnityEngine.Random.Range(0, 5);
                if (ammoRoll == 0 || ammoRoll == 2 || ammoRoll == 4)
                {
                    // Each bag slot is matched against fixed weapon-name groups, each mapped to
                    // one ammo name, with an amount of 0, 1 or 2. Two slots in the same group give
                    // two drops of that ammo. Slot names in no group, such as RPG or GRENDLE, give
                    // none here.
                    if (BagWharHave[0] != "none")
                    {
                        if (BagWharHave[0] == "S1897" || BagWharHave[0] == "S686" || BagWharHave[0] == "S12K")
                        {
                            string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                            int offsetX = UnityEngine.Random.Range(-3, 3);
                            int offsetZ = UnityEngine.Random.Range(-3, 3);
                            int amount = UnityEngine.Random.Range(0, 3);
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "12GAUGE", randomName, Box_Name, false, amount);
                        }                        
                        // MINIGUN and P92 are matched here although the weapon box list never
                        // rolls them.
                        if (BagWharHave[0] == "AKM" || BagWharHave[0] == "AWP" || BagWharHave[0] == "M24" || BagWharHave[0] == "MINIGUN")
                        {
                            string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                            int offsetX = UnityEngine.Random.Range(-3, 3);
                            int offsetZ = UnityEngine.Random.Range(-3, 3);
                            int amount = UnityEngine.Random.Range(0, 3);
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "MM7", randomName, Box_Name, false, amount);
                        }
                        if (BagWharHave[0] == "UMP9" || BagWharHave[0] == "MICRO UZI" || BagWharHave[0] == "P92" || BagWharHave[0] == "UMP5")
                        {
                            string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                            int offsetX = UnityEngine.Random.Range(-3, 3);
                            int offsetZ = UnityEngine.Random.Range(-3, 3);
                            int amount = UnityEngine.Random.Range(0, 3);
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "MM9", randomName, Box_Name, false, amount);
                        }
                        if (BagWharHave[0] == "SCAR" || BagWharHave[0] == "M416" || BagWharHave[0] == "M16A4")
                        {
                            string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                            int offsetX = UnityEngine.Random.Range(-3, 3);
                            int offsetZ = UnityEngine.Random.Range(-3, 3);
                            int amount = UnityEngine.Random.Range(0, 3);
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "MM5", randomName, Box_Name, false, amount);
                        }
                        if (BagWharHave[0] == "TOMMY GUN")
                        {
                            string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                            int offsetX = UnityEngine.Random.Range(-3, 3);
                            int offsetZ = UnityEngine.Random.Range(-3, 3);
                            int amount = UnityEngine.Random.Range(0, 3);
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "ACP45", randomName, Box_Name, false, amount);
                        }
                    }
                    // Same mapping as slot 0, applied to slot 1.
                    if (BagWharHave[1] != "none")
                    {
                        if (BagWharHave[1] == "S1897" || BagWharHave[1] == "S686" || BagWharHave[1] == "S12K")
                        {
                            string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                            int offsetX = UnityEngine.Random.Range(-3, 3);
                            int offsetZ = UnityEngine.Random.Range(-3, 3);
                            int amount = UnityEngine.Random.Range(0, 3);
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "12GAUGE", randomName, Box_Name, false, amount);
                        }
                        if (BagWharHave[1] == "AKM" || BagWharHave[1] == "AWP" || BagWharHave[1] == "M24" || BagWharHave[1] == "MINIGUN")
                        {
                            string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                            int offsetX = UnityEngine.Random.Range(-3, 3);
                            int offsetZ = UnityEngine.Random.Range(-3, 3);
                            int amount = UnityEngine.Random.Range(0, 3);
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "MM7", randomName, Box_Name, false, amount);
                        }
                        if (BagWharHave[1] == "UMP9" || BagWharHave[1] == "MICRO UZI" || BagWharHave[1] == "P92" || BagWharHave[1] == "UMP5")
                        {
                            string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                            int offsetX = UnityEngine.Random.Range(-3, 3);
                            int offsetZ = UnityEngine.Random.Range(-3, 3);
                            int amount = UnityEngine.Random.Range(0, 3);
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "MM9", randomName, Box_Name, false, amount);
                        }
                        if (BagWharHave[1] == "SCAR" || BagWharHave[1] == "M416" || BagWharHave[1] == "M16A4")
                        {
                            string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                            int offsetX = UnityEngine.Random.Range(-3, 3);
                            int offsetZ = UnityEngine.Random.Range(-3, 3);
                            int amount = UnityEngine.Random.Range(0, 3);
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "MM5", randomName, Box_Name, false, amount);
                        }
                        if (BagWharHave[1] == "TOMMY GUN")
                        {
                            string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                            int offsetX = UnityEngine.Random.Range(-3, 3);
                            int offsetZ = UnityEngine.Random.Range(-3, 3);
                            int amount = UnityEngine.Random.Range(0, 3);
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "ACP45", randomName, Box_Name, false, amount);
                        }
                    }
                    // RPG ammo depends on whether the RPG image is active in the hierarchy, not on
                    // the bag names. A 0 or 3 on a roll of 0 to 4 (2 in 5) then adds an RPGbullet.
                    if (ImageRPG.activeInHierarchy == true)
                    {
                        int rpgAmmoRoll = UnityEngine.Random.Range(0, 5);
                        if (rpgAmmoRoll == 3 || rpgAmmoRoll == 0)
                        {
                            string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                            int offsetX = UnityEngine.Random.Range(-3, 3);
                            int offsetZ = UnityEngine.Random.Range(-3, 3);
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "RPGbullet", randomName, Box_Name, false, 0);
                        }
                    }
                    // On the matched path, one more ammo item of a uniformly random type is always
                    // added, with amount 0.
                    string[] ammoNames = new string[] { "12GAUGE", "MM7", "MM9", "MM5", "ACP45", "RPGbullet" };
                    int randomIndex = UnityEngine.Random.Range(0, ammoNames.Length);
                    string extraName = "" + UnityEngine.Random.Range(1000, 999999);
                    int extraOffsetX = UnityEngine.Random.Range(-3, 3);
                    int extraOffsetZ = UnityEngine.Random.Range(-3, 3);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + extraOffsetX, y, z + extraOffsetZ, 0f, ammoNames[randomIndex], extraName, Box_Name, false, 0);
                }
                else
                {
                    // Two independent picks from six types, so both drops can be the same type (1
                    // in 6).
                    string[] ammoNames = new string[] { "12GAUGE", "MM7", "MM9", "MM5", "ACP45", "RPGbullet" };
                    for (int i = 0; i < 2; i++)
                    {
                        int randomIndex = UnityEngine.Random.Range(0, ammoNames.Length);
                        string randomName = "" + UnityEngine.Random.Range(1000, 999999);
                        int offsetX = UnityEngine.Random.Range(-3, 3);
                        int offsetZ = UnityEngine.Random.Range(-3, 3);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, ammoNames[randomIndex], randomName, Box_Name, false, 0);
                    }
                }
            }            
        }
        /// <summary>
        /// Drops the player from the plane. Control, the main camera and its audio listener turn on
        /// at once, and the player is placed 10 units above the plane. Movement and the joystick
        /// panel follow after 2 seconds and the real map after 12. The fake map is destroyed after
        /// 12.5, so the real map is active half a second before the fake one goes. The plane object
        /// is destroyed after 45 seconds.
        /// </summary>
        public void Jump()
        {
            SCS.HideMap();
            ArrowPlayer.SetActive(true);
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>().enabled = true;
            JumpFromPlane.Play();
            // FlyChar is queued through Invoke with zero delay rather than called directly.
            Invoke("FlyChar", 0f);
            Iscontrol = true;
            AirPlane.GetComponent<MoveAirPlaneScr>().TurnOffCam();
            transform.position = new Vector3(AirPlane.transform.position.x, AirPlane.transform.position.y + 10, AirPlane.transform.position.z);
            IminPlane = false;
            JumpButton.SetActive(false);
            IjumpedAndImInAir = true;
            Invoke("CanMoveandactivejoystick", 2f);
            Destroy(AirPlane, 45f);
            AudiLisMainCamera.enabled = true;
            // Joystick input, every button's Pressed flag and the matching axis flags are cleared,
            // so a touch held in the plane does not carry into the fall.
            GetComponent<JoystickSett>().MoveJoystick.inputVector = new Vector2(0f, 0f);
            GetComponent<JoystickSett>().HandButton.Pressed = false;
            GetComponent<JoystickSett>().Hand2Button.Pressed = false;
            GetComponent<JoystickSett>().FireButton.Pressed = false;
            GetComponent<JoystickSett>().FireButton2.Pressed = false;
            GetComponent<JoystickSett>().AxeButton.Pressed = false;
            GetComponent<JoystickSett>().GrendButton.Pressed = false;
            GetComponent<JoystickSett>().RPGButton.Pressed = false;
            HandAxis = false;
            HandAxis2 = false;
            FireAxis = false;
            FireAxis2 = false;
            AxeAxis = false;
            GrendAxis = false;
            RPGAxis = false;
            JumpPlayerinEarthButton1.SetActive(false);
            HandButton1.SetActive(false);
            HandButton2.SetActive(false);
            // Clears any pending Grounded trigger so the animator does not act on a stale one
            // while the player is in the air.
            animator.ResetTrigger("Grounded");
            SettingButtonn.SetActive(true);
            // Sets the far plane to 3000 units, draws the skybox and raises the per-layer culling
            // distance multiplier to 10.
            Camera.main.farClipPlane = 3000;
            Camera.main.clearFlags = CameraClearFlags.Skybox;
            Invoke("ActiveRealMap", 12f);
            Invoke("DesFaMap", 12.5f);
            Camera.main.GetComponent<PerLayerCulling>().distanceMultiplier = 10;
        }
        /// <summary>
        /// Runs 12 seconds after Jump: it stops SCS hiding the map and shows underhousebuld when
        /// that object has been assigned.
        /// </summary>
        void ActiveRealMap()
        {
            SCS.IsHideAll = false;
            SCS.IsCanHidePartsMap = false;
            if (underhousebuld != null)
            {
                underhousebuld.SetActive(true);
            }
        }
        /// <summary>
        /// Runs 12.5 seconds after Jump and removes the first object tagged FakeMap.
        /// </summary>
        void DesFaMap()
        {
            Destroy(GameObject.FindGameObjectWithTag("FakeMap"));
        }
        /// <summary>
        /// Runs 2 seconds after Jump, showing the joystick panel and allowing screen movement.
        /// </summary>
        void CanMoveandactivejoystick()
        {
            JoyStickTool.SetActive(true);
            CanMoveScreen = true;
        }
    }
}

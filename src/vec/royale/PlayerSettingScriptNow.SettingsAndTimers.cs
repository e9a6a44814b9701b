/*
 * Handles the local player's in-match controls and periodic checks: scope zoom, sprint toggle, the
 * settings panel, sensitivity and graphics presets saved to PlayerPrefs, and wood props spawned on
 * every client through the CreateObject RPC. The timer-style methods do the rest. Every0_3Sec
 * moves picked-up ammo pools into the guns in the two bag slots and refreshes the ammo labels.
 * Every1Sec runs a two-stage knockdown-then-death sequence, which depends on BloodSekbarChicken
 * lowering Health and on CanDeath opening the final stage, and it rebroadcasts the team tag. Team
 * choice goes through CheckingForTeam or IWantJoinWithFrienPlease, which on success schedule a
 * delayed CheckNumberTeam call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Photon;
namespace vec.royale
{
    public partial class PlayerSettingScriptNow : PunBehaviour, IPunObservable
    {
        /// <summary>
        /// Toggles zoom for the two supported scope kinds, "6" and "3"; any other WhatIsScope value
        /// does nothing. Nothing happens unless a weapon slot is available. Zooming narrows the
        /// field of view and pushes the near clip plane out, so close geometry is cut away; it also
        /// shows the overlay, hides the crosshair and moves the line-power spawn point. Unzooming
        /// restores FOV 60, near plane 0.3 and the original spawn position.
        /// </summary>
        public void Scope()
        {
            if (WhatIsScope == "6")
            {
                if (Is1Avalibe || Is2Avalibe)
                {
                    if (DisplayScope == false)
                    {
                        // Scope "6" uses FOV 8 against the default 60, the stronger zoom of the
                        // two.
                        Camera.main.fieldOfView = 8f;
                        Camera.main.nearClipPlane = 10f;
                        ScopeEffect6.SetActive(true);
                        DisplayScope = true;
                        GunPoint.SetActive(false);
                        bulletSpawnForLinePower.transform.localPosition = new Vector3(-1.1f, 0.7f, 2.6f);
                    }
                    else
                    {
                        Camera.main.fieldOfView = 60f;
                        Camera.main.nearClipPlane = 0.3f;
                        ScopeEffect6.SetActive(false);
                        DisplayScope = false;
                        GunPoint.SetActive(true);
                        bulletSpawnForLinePower.transform.localPosition = new Vector3(-0.95f, 0.36f, 2.59f);
                    }

                }
            }
            else if (WhatIsScope == "3")
            {
                if (Is1Avalibe || Is2Avalibe)
                {
                    if (DisplayScope == false)
                    {
                        // Scope "3" uses FOV 30 and near plane 8, a milder zoom than "6", but it
                        // shares ScopeEffect6 and the same spawn offsets.
                        Camera.main.fieldOfView = 30f;
                        Camera.main.nearClipPlane = 8f;
                        ScopeEffect6.SetActive(true);
                        DisplayScope = true;
                        GunPoint.SetActive(false);
                        bulletSpawnForLinePower.transform.localPosition = new Vector3(-1.1f, 0.7f, 2.6f);
                    }
                    else
                    {
                        Camera.main.fieldOfView = 60f;
                        Camera.main.nearClipPlane = 0.3f;
                        ScopeEffect6.SetActive(false);
                        DisplayScope = false;
                        GunPoint.SetActive(true);
                        bulletSpawnForLinePower.transform.localPosition = new Vector3(-0.95f, 0.36f, 2.59f);
                    }

                }
            }
        }


        /// <summary>
        /// Turning sprint on is refused while on a zip line, but turning it off is always allowed,
        /// which Every1Sec relies on to clear sprint at knockdown. When on, the button goes from
        /// half to full alpha with an outline, the IsMove animator flag is set, and the crosshair
        /// is scaled to 1.5.
        /// </summary>
        public void SpeeeeedMoving()
        {
            if (!IsSpeeeeedMoving)
            {
                if (!IsZipLineMode)
                {
                    SpeeedButton.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
                    SpeeedButton.GetComponent<Outline>().enabled = true;
                    animator.SetBool("IsMove", true);
                    GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1.5f, 1.5f);
                    IsSpeeeeedMoving = true;
                }
            }
            else
            {
                SpeeedButton.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
                SpeeedButton.GetComponent<Outline>().enabled = false;
                animator.SetBool("IsMove", false);
                GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
                IsSpeeeeedMoving = false;
            }

        }
        /// <summary>
        /// Opens the settings panel and hides the HUD texts and crosshair behind it.
        /// </summary>
        public void SettingButton()
        {
            ExitPanal.SetActive(true);
            Debug.Log("Setting Pressed");
            CanvasTextsAndBloodEffect.SetActive(false);
            GunPoint.SetActive(false);

        }
        public void ExitSettingButton()
        {
            ExitPanal.SetActive(false);
            Debug.Log("Setting Pressed");
            CanvasTextsAndBloodEffect.SetActive(true);
            // The crosshair returns only if a weapon slot is available, so closing settings with
            // no gun available leaves it hidden.
            if (Is1Avalibe || Is2Avalibe)
                GunPoint.SetActive(true);
        }
        public void LeaveRoomButton()
        {
            ManagGame.Instance.LeaveRoomInGame();
        }

        /// <summary>
        /// The three sensitivity presets write look speeds into the AnPlayer component on this
        /// object, persist the choice as a string under "Sensitivity", and highlight only the
        /// chosen label. Low uses 4 horizontal and 7 vertical, Medium 10 and 14, High 15 and 17.
        /// Unlike the quality presets, they have no ownership check.
        /// </summary>
        public void SenLow()
        {
            GetComponent<AnPlayer>().SenLeftRight = 4f;
            GetComponent<AnPlayer>().SenUpDown = 7f;
            SenLowText.color = new Color(255f, 240f, 00f, 255f);
            SenMediemText.color = new Color(255f, 255f, 255f, 255f);
            SenHighText.color = new Color(255f, 255f, 255f, 255f);
            PlayerPrefs.SetString("Sensitivity", "Low");
        }
        public void SenMediem()
        {
            GetComponent<AnPlayer>().SenLeftRight = 10f;
            GetComponent<AnPlayer>().SenUpDown = 14f;
            SenMediemText.color = new Color(255f, 240f, 00f, 255f);
            SenLowText.color = new Color(255f, 255f, 255f, 255f);
            SenHighText.color = new Color(255f, 255f, 255f, 255f);
            PlayerPrefs.SetString("Sensitivity", "Medium");
        }
        public void SenHigh()
        {
            GetComponent<AnPlayer>().SenLeftRight = 15f;
            GetComponent<AnPlayer>().SenUpDown = 17f;
            SenHighText.color = new Color(255f, 240f, 00f, 255f);
            SenMediemText.color = new Color(255f, 255f, 255f, 255f);
            SenLowText.color = new Color(255f, 255f, 255f, 255f);
            PlayerPrefs.SetString("Sensitivity", "High");

        }
        /// <summary>
        /// Graphics presets map Low, Medium and High to quality level indices 1, 2 and 3 and
        /// persist the name under "Quality"; the true argument lets Unity apply expensive changes
        /// too. Only the owning instance acts, so a remote player's copy never changes local
        /// settings. Low also turns off terrain foliage and the terrain component, which the higher
        /// presets turn back on.
        /// </summary>
        public void QualityLow()
        {
            if (photonView.isMine)
            {
                QualitySettings.SetQualityLevel(1, true);
                PlayerPrefs.SetString("Quality", "Low");
                Debug.Log("Now Quality is: " + QualitySettings.GetQualityLevel());
                TerrainGrass.drawTreesAndFoliage = false;
                TerrainGrass.enabled = false;
                QualityLowText.color = new Color(255f, 240f, 00f, 255f);
                QualityMediemText.color = new Color(255f, 255f, 255f, 255f);
                QualityHighText.color = new Color(255f, 255f, 255f, 255f);
            }
        }
        public void QualityMediem()
        {
            if (photonView.isMine)
            {
                QualitySettings.SetQualityLevel(2, true);
                Debug.Log("Now Quality is: " + QualitySettings.GetQualityLevel());
                PlayerPrefs.SetString("Quality", "Medium");
                TerrainGrass.enabled = true;
                TerrainGrass.drawTreesAndFoliage = true;
                QualityMediemText.color = new Color(255f, 240f, 00f, 255f);
                QualityLowText.color = new Color(255f, 255f, 255f, 255f);
                QualityHighText.color = new Color(255f, 255f, 255f, 255f);

            }

        }
        public void QualityHigh()
        {
            if (photonView.isMine)
            {
                QualitySettings.SetQualityLevel(3, true);
                Debug.Log("Now Quality is: " + QualitySettings.GetQualityLevel());
                PlayerPrefs.SetString("Quality", "High");
                TerrainGrass.enabled = true;
                TerrainGrass.drawTreesAndFoliage = true;
                QualityHighText.color = new Color(255f, 240f, 00f, 255f);
                QualityLowText.color = new Color(255f, 255f, 255f, 255f);
                QualityMediemText.color = new Color(255f, 255f, 255f, 255f);

            }
        }
        /// <summary>
        /// Requires not riding a zip line, at least one wood, the build flag, and height at most
        /// 80, which is lower than the 100 used by the other two props. Every client is asked to
        /// spawn "PropUp" at the player's position and yaw. The flag is then cleared, so later
        /// calls do nothing until it is set true again.
        /// </summary>
        public void PropUPCreate()
        {
            if (IsZipLineMode == false && WoodCounter > 0 && this.transform.position.y <= 80f && CaniPropBuld)
            {
                float X = this.transform.position.x;
                float Y = this.transform.position.y;
                float Z = this.transform.position.z;
                float rot = transform.eulerAngles.y;

                // Int Random.Range excludes its upper bound, so the name is a number from 1000 to
                // 99998.
                string randomName = "" + UnityEngine.Random.Range(1000, 99999);
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("CreateObject", PhotonTargets.All, X, Y, Z, rot, "PropUp", randomName);
                // The cost is a random 1, 2 or 3 wood, clamped at zero: with 2 wood and a roll of
                // 3 the counter goes to -1, then back to 0.
                WoodCounter -= UnityEngine.Random.Range(1, 4);
                if (WoodCounter < 0)
                {
                    WoodCounter = 0;
                }
                PropCreateSound.Play();
                CaniPropBuld = false;
            }
        }
        /// <summary>
        /// Same flow as PropUPCreate with the "PropSquare" object and a height limit of 100.
        /// </summary>
        public void PropSquareCreate()
        {
            if (IsZipLineMode == false && WoodCounter > 0 && this.transform.position.y <= 100f && CaniPropBuld)
            {
                float X = this.transform.position.x;
                float Y = this.transform.position.y;
                float Z = this.transform.position.z;
                float rot = transform.eulerAngles.y;

                string randomName = "" + UnityEngine.Random.Range(1000, 99999);
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("CreateObject", PhotonTargets.All, X, Y, Z, rot, "PropSquare", randomName);
                WoodCounter -= UnityEngine.Random.Range(1, 4);
                if (WoodCounter < 0)
                {
                    WoodCounter = 0;
                }
                PropCreateSound.Play();
                CaniPropBuld = false;
            }

        }
        /// <summary>
        /// Same flow again for "PropForward", also limited to height 100.
        /// </summary>
        public void PropForwardCreate()
        {
            if (IsZipLineMode == false && WoodCounter > 0 && this.transform.position.y <= 100f && CaniPropBuld)
            {
                float X = this.transform.position.x;
                float Y = this.transform.position.y;
                float Z = this.transform.position.z;
                float rot = transform.eulerAngles.y;

                string randomName = "" + UnityEngine.Random.Range(1000, 99999);
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("CreateObject", PhotonTargets.All, X, Y, Z, rot, "PropForward", randomName);
                WoodCounter -= UnityEngine.Random.Range(1, 4);
                if (WoodCounter < 0)
                {
                    WoodCounter = 0;
                }
                PropCreateSound.Play();
                CaniPropBuld = false;
            }
        }
        /// <summary>
        /// Only the owner opens the big map, so the call is ignored on remote copies.
        /// </summary>
        public void MapButton()
        {
            if (photonView.isMine)
            {
                Debug.Log("show big Map");
                SCS.ShowMap();
            }
        }
        /// <summary>
        /// Scheduled 2 seconds after knockdown by Every1Sec; until it runs, the death stage there
        /// cannot fire even if Health is already low enough.
        /// </summary>
        void CanDeath()
        {
            CanDeathNow = true;
        }
        /// <summary>
        /// Does two jobs, each gated by its own flag. When CheckbulletComeFromEarth is set, the
        /// ammo pools in WeaponUmmoCount (index 0 for Guns12Gauge, 1 Guns762mm, 2 Guns9mm, 3
        /// Guns556mm, 4 Guns45ACP) move into the Gun_Bullets reserve of a matching bag-slot weapon.
        /// Any slot whose Gshdh_Bullets is empty is then auto-loaded. When CheckCountBullet is set,
        /// the slot labels are refreshed.
        /// </summary>
        void Every0_3Sec()
        {
            if (CheckbulletComeFromEarth)
            {
                Debug.Log("I aDD bULLET");
                // WeaponNowList, Gun_Bullets, Gshdh_Bullets and Weapon5BulletList are read as
                // parallel arrays sharing one index. A pool is zeroed as soon as it moves, so if
                // both slots use the same caliber, the slot whose weapon comes first in
                // WeaponNowList takes the whole pool and the other gets none.
                for (int a = 0; a < WeaponNowList.Length; a++)
                {
                    if (BagWharHave[0] == WeaponNowList[a])
                    {
                        for (int i = 0; i < Guns12Gauge.Length; i++)
                        {
                            if (Guns12Gauge[i] == WeaponNowList[a])
                            {
                                Gun_Bullets[a] = Gun_Bullets[a] + WeaponUmmoCount[0];
                                WeaponUmmoCount[0] = 0;

                            }

                        }
                        for (int i = 0; i < Guns762mm.Length; i++)
                        {
                            if (Guns762mm[i] == WeaponNowList[a])
                            {
                                Gun_Bullets[a] = Gun_Bullets[a] + WeaponUmmoCount[1];
                                WeaponUmmoCount[1] = 0;

                            }

                        }
                        for (int i = 0; i < Guns9mm.Length; i++)
                        {
                            if (Guns9mm[i] == WeaponNowList[a])
                            {
                                // Example: slot 0 holds the 9mm weapon at index 2 with 10 in
                                // reserve and 20 picked up; after this pass Gun_Bullets[2] is 30
                                // and WeaponUmmoCount[2] is 0.
                                Gun_Bullets[a] = Gun_Bullets[a] + WeaponUmmoCount[2];
                                WeaponUmmoCount[2] = 0;

                            }

                        }
                        for (int i = 0; i < Guns556mm.Length; i++)
                        {
                            if (Guns556mm[i] == WeaponNowList[a])
                            {
                                Gun_Bullets[a] = Gun_Bullets[a] + WeaponUmmoCount[3];
                                WeaponUmmoCount[3] = 0;

                            }

                        }
                        for (int i = 0; i < Guns45ACP.Length; i++)
                        {
                            if (Guns45ACP[i] == WeaponNowList[a])
                            {
                                Gun_Bullets[a] = Gun_Bullets[a] + WeaponUmmoCount[4];
                                WeaponUmmoCount[4] = 0;
                            }

                        }
                        // Slot 0 is auto-loaded only when its loaded count is 0 and its reserve is
                        // positive. A weapon matching Weapon5BulletList at the same index gets
                        // capacity 5, others 30. ReloadStart is raised only when Is1Avalibe is
                        // true.
                        for (int i = 0; i < WeaponNowList.Length; i++)
                        {
                            if (BagWharHave[0] == WeaponNowList[i] && Gshdh_Bullets[i] == 0 && Gun_Bullets[i] > 0)
                            {
                                if (BagWharHave[0] == Weapon5BulletList[i])
                                {
                                    AddBulletToWeapon(Gun_Bullets[i], "0", 5);
                                    if (Is1Avalibe)
                                        ReloadStart = true;
                                }
                                else
                                {
                                    AddBulletToWeapon(Gun_Bullets[i], "0", 30);
                                    if (Is1Avalibe)
                                        ReloadStart = true;
                                }
                            }
                        }
                    }
                    // The same transfer and auto-load for slot 1, passing "1" to AddBulletToWeapon
                    // and checking Is2Avalibe.
                    if (BagWharHave[1] == WeaponNowList[a])
                    {
                        for (int i = 0; i < Guns12Gauge.Length; i++)
                        {
                            if (Guns12Gauge[i] == WeaponNowList[a])
                            {
                                Gun_Bullets[a] = Gun_Bullets[a] + WeaponUmmoCount[0];
                                WeaponUmmoCount[0] = 0;

                            }

                        }
                        for (int i = 0; i < Guns762mm.Length; i++)
                        {
                            if (Guns762mm[i] == WeaponNowList[a])
                            {
                                Gun_Bullets[a] = Gun_Bullets[a] + WeaponUmmoCount[1];
                                WeaponUmmoCount[1] = 0;

                            }

                        }
                        for (int i = 0; i < Guns9mm.Length; i++)
                        {
                            if (Guns9mm[i] == WeaponNowList[a])
                            {
                                Gun_Bullets[a] = Gun_Bullets[a] + WeaponUmmoCount[2];
                                WeaponUmmoCount[2] = 0;

                            }

                        }
                        for (int i = 0; i < Guns556mm.Length; i++)
                        {
                            if (Guns556mm[i] == WeaponNowList[a])
                            {
                                Gun_Bullets[a] = Gun_Bullets[a] + WeaponUmmoCount[3];
                                WeaponUmmoCount[3] = 0;

                            }

                        }
                        for (int i = 0; i < Guns45ACP.Length; i++)
                        {
                            if (Guns45ACP[i] == WeaponNowList[a])
                            {
                                Gun_Bullets[a] = Gun_Bullets[a] + WeaponUmmoCount[4];
                                WeaponUmmoCount[4] = 0;
                            }

                        }
                        for (int i = 0; i < WeaponNowList.Length; i++)
                        {
                            if (BagWharHave[1] == WeaponNowList[i] && Gshdh_Bullets[i] == 0 && Gun_Bullets[i] > 0)
                            {
                                if (BagWharHave[1] == Weapon5BulletList[i])
                                {
                                    AddBulletToWeapon(Gun_Bullets[i], "1", 5);
                                    if (Is2Avalibe)
                                        ReloadStart = true;
                                }
                                else
                                {
                                    AddBulletToWeapon(Gun_Bullets[i], "1", 30);
                                    if (Is2Avalibe)
                                        ReloadStart = true;
                                }
                            }
                        }
                    }
                }
                // Cleared after both slots are handled. A pool with no matching slot weapon stays
                // in WeaponUmmoCount until a later pass.
                CheckbulletComeFromEarth = false;
            }
            // Shows reserve and loaded counts per slot, but only for slots flagged in
            // IsweaponinMenu; other slots' labels keep their last values.
            if (CheckCountBullet)
            {
                for (int i = 0; i < WeaponNowList.Length; i++)
                {
                    if (IsweaponinMenu[0] && BagWharHave[0] == WeaponNowList[i])
                    {
                        GunBullet1.text = "" + Gun_Bullets[i];
                        GshdhBullet1.text = "" + Gshdh_Bullets[i];
                    }
                    if (IsweaponinMenu[1] && BagWharHave[1] == WeaponNowList[i])
                    {
                        GunBullet2.text = "" + Gun_Bullets[i];
                        GshdhBullet2.text = "" + Gshdh_Bullets[i];
                    }


                }

            }
        }
        /// <summary>
        /// Runs three checks in order. Knockdown comes first: the first time Health reaches 0 or
        /// below during play, the player is marked IsChicken, weapons and modes are put away,
        /// combat controls are hidden and zeroed, and the bleed countdown starts. Death follows
        /// once Health is at most -0.5 and CanDeath has run. Finally the team tag is rebroadcast
        /// while StopSendYourClother is false.
        /// </summary>
        void Every1Sec()
        {

            // Setting IsChicken first makes this block run once per knockdown, even while Health
            // stays at 0 or below on later ticks.
            if (Health <= 0 && IsGameEnd == false && IsChicken == false)
            {
                IsChicken = true;
                animator.SetTrigger("Death");
                animator.SetBool("Fire", false);
                animator.SetBool("Jump_b", false);

                animator.SetBool("Throw Grenade", false);

                // Only the owner's instance sends this outfit RPC; other instances of the player
                // skip it.
                if (photonView.isMine)
                {
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, photonView.owner.NickName, 0, 2);
                }
                CubeCamera.transform.localPosition = new Vector3(0, 2.5f, -3f);
                // Opens the death stage no sooner than 2 seconds from now, even if Health drops
                // further in the meantime.
                Invoke("CanDeath", 2f);
                // Weapons are put away through the usual menu handlers, then axe, RPG, grenade and
                // building modes are dropped, so the knocked-down player holds nothing.
                if (Is1Avalibe)
                {
                    ButtonMenuPressed1();
                }
                if (Is2Avalibe)
                {
                    ButtonMenuPressed2();
                }
                if (IsModeAxe == true)
                {
                    Axe();
                }
                if (IsRPG == true)
                {
                    ModesPlayer("NoRPG");
                }
                if (IsGrendle == true)
                {
                    ModesPlayer("NoGrendle");
                }
                if (IsModeBuilding == true)
                {
                    IsModeBuilding = false;
                    PanalBuilding.SetActive(false);
                    PropUpButton.SetActive(false);
                    PropSquareButton.SetActive(false);
                    PropForwadrButton.SetActive(false);
                    State1UI.SetActive(true);
                }

                CanvasWhatIHaveWeapons.SetActive(false);
                GunPoint.SetActive(false);
                Firejoystick.SetActive(false);
                Firejoystick2.SetActive(false);
                //_____hand joystick
                handjoystick.SetActive(false);
                //_____hand2 joystick
                handjoystick2.SetActive(false);
                //_____fire ax joystick
                Axejoystick.SetActive(false);
                //_____fire Grendle joystick
                Grendlejoystick.SetActive(false);
                //_____fire RPG joystick
                RPGjoystick.SetActive(false);
                //____propsjumy button

                PropUpButton.SetActive(false);
                PropSquareButton.SetActive(false);
                PropForwadrButton.SetActive(false);
                State1UI.SetActive(false);
                State2UI.SetActive(false);
                ScopeUI.SetActive(false);

                JumpPlayerinEarthButton1.SetActive(false);
                SpeeedButton.SetActive(false);
                // Clearing the stick vector, button states and axis flags, as well as hiding the
                // controls, leaves no input value standing after the controls disappear.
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
                // SpeeeeedMoving toggles, so it is called only when sprint is on, which switches
                // it off.
                if (IsSpeeeeedMoving)
                {
                    SpeeeeedMoving();
                }


                // Starts the bleed countdown at once and then every second; BloodSekbarChicken
                // cancels the repeat itself.
                InvokeRepeating("BloodSekbarChicken", 0f, 1f);
                // Any zip line ride is ended and announced to all clients.
                if (IsZipLineMode)
                {
                    IsZipLineMode = false;
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, photonView.owner.NickName, 0, 5);

                }



            }

            // Needs Health at or below -0.5, which BloodSekbarChicken produces by subtracting 1
            // when its countdown ends. It also needs CanDeathNow from the 2-second delay. Setting
            // IsGameEnd here stops both stages from running again.
            if (Health <= -0.5f && IsGameEnd == false && IsChicken == true && CanDeathNow)
            {
                if (photonView.isMine)
                {

                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, photonView.owner.NickName, 0, 3);
                }
                StartCoroutine(IamDead());
                IsGameEnd = true;
                HandAxis = false;
                HandAxis2 = false;
                FireAxis = false;
                FireAxis2 = false;
                // FireEnd is sent by every instance that reaches this point, not only the owner,
                // unlike the outfit RPC above.
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("FireEnd", PhotonTargets.All, photonView.owner.NickName);
                if (IsZipLineMode)
                {
                    IsZipLineMode = false;
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, photonView.owner.NickName, 0, 5);

                }


            }
            // Sends the team tag to all clients on every call until StopSendYourClother becomes
            // true.
            if (StopSendYourClother == false)
            {
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("MyTAG", PhotonTargets.All, photonView.owner.NickName, Tag);

                Debug.Log("I Send To Players My Tag");


            }



        }
        /// <summary>
        /// Bleed tick while knocked down, active while Health is in (-0.5, 0]. Each call shows the
        /// blood overlay, lowers counterBloodChicken by 1 and sets the bar fill to counter/45: from
        /// 45, one call gives 44/45, about 0.98. At 0 the overlay hides, the counter resets to 45
        /// and Health drops by 1, pushing it to -0.5 or below for Every1Sec's death stage.
        /// </summary>
        void BloodSekbarChicken()
        {
            if (Health <= 0 && Health > -0.5f)
            {
                if (counterBloodChicken > 0)
                {
                    if (WhenChickenBloodObject.activeInHierarchy == false)
                    {
                        WhenChickenBloodObject.SetActive(true);
                    }
                    counterBloodChicken -= 1;
                    ChickenimageBloodNages.GetComponent<Image>().fillAmount = counterBloodChicken / 45f;
                    Debug.Log("counterBloodChicken : " + counterBloodChicken);


                }
                else
                {
                    WhenChickenBloodObject.SetActive(false);
                    ChickenimageBloodNages.GetComponent<Image>().fillAmount = 1f;
                    counterBloodChicken = 45f;
                    Health -= 1;
                    CancelInvoke("BloodSekbarChicken");
                }


            }
            else
            {
                // Health has left the bleed range, for example raised above 0. The overlay is
                // reset and the repeat stops, with the counter set to 35 rather than 45, so a
                // later knockdown counts down from 35.
                WhenChickenBloodObject.SetActive(false);
                ChickenimageBloodNages.GetComponent<Image>().fillAmount = 1f;
                counterBloodChicken = 35f;

                CancelInvoke("BloodSekbarChicken");

            }
        }
        /// <summary>
        /// Takes the first of Squad1 to Squad6 with fewer than 4 objects carrying its tag, copies
        /// the tag into Tag and MyRealyTeam, and checks team size 2 seconds later. Example: Squad1
        /// has 4 and Squad2 has 2, so the player joins Squad2. When all six are full, the player
        /// goes solo as Squad0: squad mode is off, only the first friend row shows, holding the
        /// player's own nickname, and no team check is scheduled.
        /// </summary>
        void CheckingForTeam()
        {
            if (GameObject.FindGameObjectsWithTag("Squad1").Length < 4)
            {
                Tag = "Squad1";
                MyRealyTeam = Tag;
                IHaveTeam = true;
                IcheckNubmerTeam = true;
                Invoke("CheckNumberMyTeam", 2f);

            }
            else if (GameObject.FindGameObjectsWithTag("Squad2").Length < 4)
            {
                Tag = "Squad2";
                MyRealyTeam = Tag;
                IHaveTeam = true;
                IcheckNubmerTeam = true;

                Invoke("CheckNumberMyTeam", 2f);

            }
            else if (GameObject.FindGameObjectsWithTag("Squad3").Length < 4)
            {
                Tag = "Squad3";
                MyRealyTeam = Tag;
                IHaveTeam = true;
                IcheckNubmerTeam = true;
                Invoke("CheckNumberMyTeam", 2f);

            }
            else if (GameObject.FindGameObjectsWithTag("Squad4").Length < 4)
            {
                Tag = "Squad4";
                MyRealyTeam = Tag;
                IHaveTeam = true;
                IcheckNubmerTeam = true;
                Invoke("CheckNumberMyTeam", 2f);

            }
            else if (GameObject.FindGameObjectsWithTag("Squad5").Length < 4)
            {
                Tag = "Squad5";
                MyRealyTeam = Tag;
                IHaveTeam = true;
                IcheckNubmerTeam = true;
                Invoke("CheckNumberMyTeam", 2f);

            }
            else if (GameObject.FindGameObjectsWithTag("Squad6").Length < 4)
            {
                Tag = "Squad6";
                MyRealyTeam = Tag;
                IHaveTeam = true;
                IcheckNubmerTeam = true;
                Invoke("CheckNumberMyTeam", 2f);

            }
            else
            {
                Tag = "Squad0";
                MyRealyTeam = Tag;
                IsModeSquad = false;
                IHaveTeam = true;
                IcheckNubmerTeam = true;
                Player1_tableFriends.SetActive(true);
                Player2_tableFriends.SetActive(false);
                Player3_tableFriends.SetActive(false);
                Player4_tableFriends.SetActive(false);
                PlayersFriends[0].text = photonView.owner.NickName;

            }
        }
        /// <summary>
        /// Wrapper so CheckNumberTeam can be scheduled with Invoke by name.
        /// </summary>
        void CheckNumberMyTeam()
        {
            CheckNumberTeam();
        }
        /// <summary>
        /// Joins a friend's squad by finding the scene object named after the friend and copying
        /// its tag, after confirming that object's PhotonView owner nickname matches. If the object
        /// exists but the nickname differs, nothing changes. If no object is found, the request is
        /// dropped: squad mode returns, a notice shows for 3 seconds, and team search restarts
        /// after 2 seconds.
        /// </summary>
        void IWantJoinWithFrienPlease()
        {
            string friendName = NameFriendWantJoinWit;

            GameObject friendPlayer = GameObject.Find(friendName);
            if (friendPlayer != null)
            {
                if (friendPlayer.GetComponent<PhotonView>().owner.NickName == friendName)
                {
                    Tag = friendPlayer.transform.tag;
                    MyRealyTeam = friendPlayer.transform.tag;
                    IHaveTeam = true;
                    IcheckNubmerTeam = true;
                    // The team-size check runs after 1 second here, against 2 in CheckingForTeam.
                    Invoke("CheckNumberMyTeam", 1f);
                    Debug.Log("I'm in Team: " + friendPlayer.transform.tag + " With My Friend: " + friendPlayer.GetComponent<PhotonView>().owner.NickName);

                }
            }
            else
            {
                IsModeSquad = true;
                IsWantJoinWithFrin = false;
                NameFriendWantJoinWit = "";
                IHaveTeam = false;
                TextElitmedKnockDown.text = "FRIEND HAS<color=#FF5656FF> EXIT </color>BATTLE";
                ElitmedKnockDown.SetActive(true);
                Invoke("StopKnoDown", 3f);
                Invoke("StartFindTeam", 2f);

            }



        }

        void Every2Sec()
        {

            if (CheckHealthBarbool)
            {
                // Health is used directly as the fill fraction, so the bar reads it on a 0 to 1
                // scale. The ranges are exclusive: 0.45 gives light red and 0.1 deep red. Exactly
                // 0.3 or 0.6, anything at 0.6 or above, and anything at 0 or below all fall to the
                // translucent white branch.
                HEALTHbar.GetComponent<Image>().fillAmount = Health;
                if (Health < 0.6f && Health > 0.3f)
                {
                    HEALTHbar.GetComponent<Image>().color = new Color32(255, 73, 73, 218);


                }
                else if (Health < 0.3f && Health > 0)
                {

                    HEALTHbar.GetComponent<Image>().color = new Color32(255, 04, 04, 181);
                }
                else
                {
                    HEALTHbar.GetComponent<Image>().color = new Color32(255, 255, 255, 144);

                }
            }

            if (Alive_Killedcheck)
            {
                // The alive count adds the blue and red Photon team lists to FaIntPlay and
                // AIPlaInt.
                playersalivecount = PunTeams.PlayersPerTeam[PunTeams.Team.blue].Count + PunTeams.PlayersPerTeam[PunTeams.Team.red].Count + FaIntPlay + AIPlaInt;
                AliveText.text = "ALIVE  " + playersalivecount;
                KilledText.text = "KILLED  " + numberKiller;
            }

            // The out-of-zone blood fade starts only on the owner, while Health is above the death
            // threshold, before game end and after StopSendYourClother is true. This method only
            // sets the flag.
            if (IsOutBlueZone && this.photonView.isMine && Health > -0.5f && IsGameEnd == false && StopSendYourClother == true)
            {
                isStartBloodFadeIn = true;
            }
            // All three wood labels show the same counter, refreshed here rather than at each
            // build.
            CounterWood1.text = "" + WoodCounter;
            CounterWood2.text = "" + WoodCounter;
            CounterWood3.text = "" + WoodCounter;
        }
    }
}

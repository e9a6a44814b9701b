/*
 * Gathers routines of the networked player component, several of which run by name through Invoke
 * or InvokeRepeating: showing teammates, re-announcing the player's tag, throwing grenades, taking
 * explosive damage, returning from the chicken form and applying saved settings. Local UI work is
 * often guarded by photonView.isMine, while state other clients must see goes out as Photon RPCs
 * to all clients through this object's own PhotonView. Methods chain one another by string name,
 * as ResendMyTag queues ResendMyTagAgain and ShowELIMINATED queues StopElimeUp, so renaming one of
 * them silently breaks its schedule. The countdown text is written by both the elimination banner
 * and the grenade throw, and each clears it on its own.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using Random = UnityEngine.Random;

namespace vec.royale
{
    public partial class PlayerSettingScriptNow : Photon.PunBehaviour, IPunObservable
    {
        /// <summary>
        /// Runs only on the owning client and works on the objects tagged MyRealyTeam, in the order
        /// Unity's tag search returns them. It fills the name slots, shows one friend table per
        /// member, and gives each teammate other than this player a number label and an arrow.
        /// Numbers come from the index rather than from a count of others: with this player at
        /// index 0 and two teammates, the labels read player2 and player3.
        /// </summary>
        void StartShowFriend()
        {
            if (photonView.isMine)
            {
                GameObject[] playersOfMyTeam = GameObject.FindGameObjectsWithTag(MyRealyTeam);
                for (int i = 0; i < playersOfMyTeam.Length; i++)
                {
                    // Only four slots exist, so indexes past 3 are ignored; PlayersFriends needs
                    // as many entries as there are members, up to four.
                    if (i <= 3)
                    {
                        PlayersFriends[i].text = playersOfMyTeam[i].GetComponent<PhotonView>().owner.NickName;
                        // If the nickname contains any of the listed letters, the whole name is
                        // passed through ArabicFixerTool.FixLine before it is displayed; other
                        // names are shown as received.
                        if (
                         PlayersFriends[i].text.Contains("ا")
                         || PlayersFriends[i].text.Contains("ب")
                         || PlayersFriends[i].text.Contains("ت")
                         || PlayersFriends[i].text.Contains("ث")
                         || PlayersFriends[i].text.Contains("ج")
                         || PlayersFriends[i].text.Contains("ح")
                         || PlayersFriends[i].text.Contains("خ")
                         || PlayersFriends[i].text.Contains("د")
                         || PlayersFriends[i].text.Contains("ذ")
                         || PlayersFriends[i].text.Contains("ر")
                         || PlayersFriends[i].text.Contains("ز")
                         || PlayersFriends[i].text.Contains("س")
                         || PlayersFriends[i].text.Contains("ش")
                         || PlayersFriends[i].text.Contains("ص")
                         || PlayersFriends[i].text.Contains("ض")
                         || PlayersFriends[i].text.Contains("ط")
                         || PlayersFriends[i].text.Contains("ظ")
                         || PlayersFriends[i].text.Contains("ع")
                         || PlayersFriends[i].text.Contains("غ")
                         || PlayersFriends[i].text.Contains("ف")
                         || PlayersFriends[i].text.Contains("ق")
                         || PlayersFriends[i].text.Contains("ك")
                         || PlayersFriends[i].text.Contains("ل")
                         || PlayersFriends[i].text.Contains("م")
                         || PlayersFriends[i].text.Contains("ن")
                         || PlayersFriends[i].text.Contains("ه")
                         || PlayersFriends[i].text.Contains("و")
                         || PlayersFriends[i].text.Contains("ي")
                         || PlayersFriends[i].text.Contains("ء")
                         )
                        {
                            PlayersFriends[i].text = ArabicFixerTool.FixLine(PlayersFriends[i].text);
                        }
                    }
                }

                // For one to four members exactly one of these branches matches and turns on that
                // many tables in order; with zero or more than four members none runs, and the
                // tables keep their previous state.
                if (playersOfMyTeam.Length == 1)
                {
                    Player1_tableFriends.SetActive(true);
                    Player2_tableFriends.SetActive(false);
                    Player3_tableFriends.SetActive(false);
                    Player4_tableFriends.SetActive(false);
                }

                if (playersOfMyTeam.Length == 2)
                {
                    Player1_tableFriends.SetActive(true);
                    Player2_tableFriends.SetActive(true);
                    Player3_tableFriends.SetActive(false);
                    Player4_tableFriends.SetActive(false);
                }

                if (playersOfMyTeam.Length == 3)
                {
                    Player1_tableFriends.SetActive(true);
                    Player2_tableFriends.SetActive(true);
                    Player3_tableFriends.SetActive(true);
                    Player4_tableFriends.SetActive(false);
                }

                if (playersOfMyTeam.Length == 4)
                {
                    Player1_tableFriends.SetActive(true);
                    Player2_tableFriends.SetActive(true);
                    Player3_tableFriends.SetActive(true);
                    Player4_tableFriends.SetActive(true);
                }

                for (int i = 0; i < playersOfMyTeam.Length; i++)
                {
                    if (i <= 3)
                    {
                        // Members are compared by owner nickname, so this player's own object gets
                        // no label or arrow, and neither does any other member with the same
                        // nickname.
                        if (playersOfMyTeam[i].GetComponent<PhotonView>().owner.NickName !=
                            photonView.owner.NickName)
                        {
                            // Outside the plane the label shows the member's slot number; while
                            // IminPlane is true it is set to "none" instead.
                            if(IminPlane == false)
                            {
                                // Find with a plain name looks only at direct children and expects
                                // the clone name Unity gives an instantiated copy, so later calls
                                // update the existing label rather than stacking new ones.
                                Transform found =
                                    playersOfMyTeam[i].transform.Find("NumberFriendPlayer(Clone)");
                                if (found == null)
                                {
                                    GameObject numberLabel = Instantiate(NumberUIFriendObject);
                                    int Number = i + 1;
                                    numberLabel.GetComponent<TextWor>().WhatNumberwant("player" + Number);
                                    numberLabel.transform.SetParent(playersOfMyTeam[i].transform);
                                    // The offset is set after parenting, so it places the label 5
                                    // units above the member in the member's local space.
                                    numberLabel.transform.localPosition = new Vector3(0, 5f, 0);
                                }
                                else
                                {
                                    int Number = i + 1;
                                    found.GetComponent<TextWor>().WhatNumberwant("player" + Number);
                                }
                            }
                            else
                            {
                                Transform found = playersOfMyTeam[i].transform.Find("NumberFriendPlayer(Clone)");
                                if (found == null)
                                {
                                    GameObject numberLabel = Instantiate(NumberUIFriendObject);
                                    numberLabel.GetComponent<TextWor>().WhatNumberwant("none");
                                    numberLabel.transform.SetParent(playersOfMyTeam[i].transform);
                                    numberLabel.transform.localPosition = new Vector3(0, 5f, 0);
                                }
                                else
                                {
                                    found.GetComponent<TextWor>().WhatNumberwant("none");
                                }
                            }
                           
                        }
                    }
                }

                for (int i = 0; i < playersOfMyTeam.Length; i++)
                {
                    if (i <= 3)
                    {
                        if (playersOfMyTeam[i].GetComponent<PhotonView>().owner.NickName !=
                            photonView.owner.NickName)
                        {
                            // Arrows follow the same reuse pattern as the labels: an existing
                            // child arrow is renumbered instead of being duplicated.
                            Transform found = playersOfMyTeam[i].transform.Find("ArrowFriends(Clone)");
                            if (found == null)
                            {
                                GameObject arrow = Instantiate(ArrowFriends);
                                arrow.transform.SetParent(playersOfMyTeam[i].transform);
                                arrow.transform.localPosition = new Vector3(0, 100f, 0);
                                // The arrow sits 100 units up in the member's local space and is
                                // turned 180 degrees about Y.
                                arrow.transform.localEulerAngles = new Vector3(0, 180, 0);
                                int Number = i + 1;
                                arrow.GetComponent<ArrowFriendsSc>().WhatNumberwant("player" + Number);
                            }
                            else
                            {
                                int Number = i + 1;
                                found.GetComponent<ArrowFriendsSc>().WhatNumberwant("player" + Number);
                            }
                        }
                    }
                }

                Debug.Log("I See My Team*************");
            }
        }

        /// <summary>
        /// Exactly one path runs: joining with a friend when IsWantJoinWithFrin is set, the general
        /// team check otherwise.
        /// </summary>
        private void StartFindTeam()
        {
            if (IsWantJoinWithFrin)
            {
                IWantJoinWithFrienPlease();
            }
            else
            {
                CheckingForTeam();
            }
        }

        /// <summary>
        /// Sends this player's nickname and Tag through the MyTAG RPC to all clients, this one
        /// included, then queues ResendMyTagAgain for a single identical send 20 seconds later;
        /// that repeat queues nothing further.
        /// </summary>
        private void ResendMyTag()
        {
            // Both GetComponent calls stay on this GameObject, so the RPC goes out through its own
            // PhotonView.
            gameObject.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("MyTAG",PhotonTargets.All,photonView.owner.NickName,Tag);
            Debug.Log("I Send To Players My Tag");

            Invoke("ResendMyTagAgain",20.0f);
        }

        private void ResendMyTagAgain()
        {
            gameObject.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("MyTAG",PhotonTargets.All,photonView.owner.NickName,Tag);
            Debug.Log("I Send To Players My Tag");
        }

        /// <summary>
        /// Below y = -600 the player is put back at y = 40 and moved 50 along world Z while X is
        /// kept: (10, -650, 20) becomes (10, 40, 70).
        /// </summary>
        private void CheckIfIFailDown()
        {
            if (transform.position.y < -600) transform.position = new Vector3(transform.position.x, 40, transform.position.z + 50);

            // In auto fire mode the gun point image turns opaque white whenever either slot flag
            // is true; nothing in this method sets it back.
            if (IsAutoFire == true)
            {
                if (Is1Avalibe == true || Is2Avalibe == true)
                {
                    GunPoint.GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                }             
            }
        }

        /// <summary>
        /// Clears the flag that makes RpgOrGrendleDamage take a fixed 0.3 instead of the damage it
        /// is passed.
        /// </summary>
        private void DisIShootRPGNow()
        {
            IShootRPGNow = false;
        }

        /// <summary>
        /// Caches and hides the object tagged UnderWaterTemp. Unity's tag search returns only
        /// active objects, so once it is hidden a second call finds nothing and sets the cached
        /// field to null.
        /// </summary>
        private void WhereUnderHouse()
        {
            underhousebuld = GameObject.FindGameObjectWithTag("UnderWaterTemp");

            if (underhousebuld != null)
            {
                underhousebuld.SetActive(false);
            }
        }

        /// <summary>
        /// Destroys the object cached by WhereUnderHouse if there is one, and sets IsDestoryTemp in
        /// either case.
        /// </summary>
        public void HideUnderHouseTemp()
        {
            if (underhousebuld != null)
            {
                Destroy(underhousebuld);

            }

            IsDestoryTemp = true;
        }

        /// <summary>
        /// Toggles auto fire. Turning it on disables both the Image and the FixedButton of the fire
        /// joystick and swaps the two indicator images; turning it off reverses all three.
        /// </summary>
        public void AutoFireButton()
        {
            if (IsAutoFire == true)
            {
                Firejoystick.GetComponent<Image>().enabled = true;
                Firejoystick.GetComponent<FixedButton>().enabled = true;
                AutoFireImage.SetActive(false);
                NotAutoFireImage.SetActive(true);
                IsAutoFire = false;
            }
            else
            {
                Firejoystick.GetComponent<Image>().enabled = false;
                Firejoystick.GetComponent<FixedButton>().enabled = false;
                AutoFireImage.SetActive(true);
                NotAutoFireImage.SetActive(false);
                IsAutoFire = true;
            }
        }

        /// <summary>
        /// The rich-text colour tag tints only the word, and LastELIMINATED is appended;
        /// StopElimeUp clears the text after 3 seconds, which also wipes anything written to
        /// countdown in the meantime.
        /// </summary>
        private void ShowELIMINATED()
        {
            countdown.text = "YOU<color=#FF5656FF> ELIMINATED </color>" + LastELIMINATED;
            Invoke("StopElimeUp", 3.0f);
        }

        private void DisFireEffe()
        {
            FirelightEfeect.SetActive(false);
        }

        /// <summary>
        /// Brings the player back from the chicken form. Two ChangeClothees RPCs go to all clients,
        /// the first with fixed arguments and the second with the saved PlayerCharacter preference
        /// (19 if none is stored). Health is set to 0.6, the controls are shown again, CanCheckStay
        /// is raised with DisCanCheckStay queued 5 seconds later, and the equipped items are sent
        /// again by RPC.
        /// </summary>
        private void RuturnMeToHumen()
        {
            gameObject.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All,
                photonView.owner.NickName, 0, 6);
            CanCheckStay = true;
            Invoke("DisCanCheckStay", 5.0f);

            Health = 0.6f;

            animator.SetInteger("State", 0);
            IsChicken = false;
            CanDeathNow = false;
            // Resetting the Death trigger drops a death transition that was set but not yet
            // consumed by the animator.
            animator.ResetTrigger("Death");
            CubeCamera.transform.localPosition = new Vector3(1.2f, 2.5f,
        -0.7f);
            SpeeedButton.SetActive(true);
            CanvasWhatIHaveWeapons.SetActive(true);
            JumpPlayerinEarthButton1.SetActive(true);


            HandButton1.SetActive(true);
            HandButton2.SetActive(true);
            State1UI.SetActive(true);

            JoyStickTool.SetActive(true);
            WhenChickenBloodObject.SetActive(false);
            ChickenimageBloodNages.GetComponent<UnityEngine.UI.Image>().fillAmount = 1f;
            counterBloodChicken = 35f;
            // Any scheduled BloodSekbarChicken calls are cancelled after the counter is reset to
            // 35 and the fill to full.
            CancelInvoke("BloodSekbarChicken");

            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All,
                photonView.owner.NickName, PlayerPrefs.GetInt("PlayerCharacter", 19), 1);

            // Each of the two weapon slots sends ActiveWeaponBag with the index of every
            // WeaponNowList entry equal to its name; "none" skips the slot, and a name missing
            // from the list sends nothing.
            if (BagWharHave[0] != "none")
            {
                for (int i = 0; i < WeaponNowList.Length; i++)
                {
                    if (BagWharHave[0] == WeaponNowList[i])
                    {
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveWeaponBag",
                            PhotonTargets.All, photonView.owner.NickName, i);
                    }
                }
            }

            if (BagWharHave[1] != "none")
            {
                for (int i = 0; i < WeaponNowList.Length; i++)
                {
                    if (BagWharHave[1] == WeaponNowList[i])
                    {
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveWeaponBag",
                            PhotonTargets.All, photonView.owner.NickName, i);
                    }
                }
            }

            // Bag1, Bag2 and Bag3 map to indexes 0, 1 and 2, and any other value sends no RPC;
            // helmets below use the same mapping.
            if (Bag != "none")
            {
                if (Bag == "Bag1")
                {
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveBags",
                        PhotonTargets.All, photonView.owner.NickName, 0);
                }

                if (Bag == "Bag2")
                {
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveBags",
                        PhotonTargets.All, photonView.owner.NickName, 1);
                }

                if (Bag == "Bag3")
                {
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveBags",
                        PhotonTargets.All, photonView.owner.NickName, 2);
                }
            }

            if (Helmet != "none")
            {
                if (Helmet == "Helmet1")
                {
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveHelmets",
                        PhotonTargets.All, photonView.owner.NickName, 0);
                }

                if (Helmet == "Helmet2")
                {
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveHelmets",
                        PhotonTargets.All, photonView.owner.NickName, 1);
                }

                if (Helmet == "Helmet3")
                {
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ActiveHelmets",
                        PhotonTargets.All, photonView.owner.NickName, 2);
                }
            }
        }

        private void ActiveIsThereBullet()
        {
            IsThereBullet = true;
        }

        private void EnableItems()
        {
            // Calls Enablee on the BoxxItemScript of an active object tagged BoxsItem, so such an
            // object must exist when this runs.
            GameObject.FindGameObjectWithTag("BoxsItem").GetComponent<BoxxItemScript>().Enablee();
        }

        /// <summary>
        /// The float overload of Random.Range is used, and both values are drawn once:
        /// StartCreateBots first runs after 15 to 60 seconds and then repeats at that single drawn
        /// interval of 100 to 130 seconds. CancelInvoke then stops further scheduled calls of this
        /// method.
        /// </summary>
        private void StartReadyBot()
        {
            InvokeRepeating("StartCreateBots", Random.Range(15f, 60f), Random.Range(100f, 130f));
            CancelInvoke("StartReadyBot");
        }

        /// <summary>
        /// Acts only once SCS.IsStartNagesPlayers is true. It then starts Every8SecTwo at once and
        /// every 8.6 seconds, changes the skybox and cancels its own scheduled calls.
        /// </summary>
        private void CheckValueNagesFromSCS()
        {
            if (SCS.IsStartNagesPlayers == true)
            {
                NagesFaIntPlayStart = true;
                InvokeRepeating("Every8SecTwo", 0f, 8.6f);
                SCS.StartChangeSkybox();
                CancelInvoke("CheckValueNagesFromSCS");
            }
        }

        /// <summary>
        /// Only the master client acts, and only while StellNotSend is false, which nothing here
        /// changes. The int overload of Random.Range excludes its upper bound, so RandomNumber is 1
        /// to 10. ActiveBlueZone and StartNages go to all clients, each only if its target object
        /// exists.
        /// </summary>
        private void CheckIfImasterAndPlayerNotCircleBlue()
        {
            if (StellNotSend == false)
            {
                if (PhotonNetwork.isMasterClient)
                {
                    RandomNumber = Random.Range(1, 11);

                    if (fxMaBlueMap != null)
                    {
                        fxMaBlueMap.GetComponent<PhotonView>().RPC("ActiveBlueZone", PhotonTargets.All, true,
                            RandomNumber);
                    }
                    if (fxManeger != null)
                    {
                        fxManeger.GetComponent<PhotonView>().RPC("StartNages", PhotonTargets.All, true);
                    }
                }
            }
        }

        private void DisAfterDrinkEff()
        {
            AfterDrinkEffect.SetActive(false);
        }

        private void StopKnoDown()
        {
            TextElitmedKnockDown.text = "";
            ElitmedKnockDown.SetActive(false);
        }

        public void HideMineMap()
        {
            MiniMap.SetActive(false);
        }

        /// <summary>
        /// Takes the throw origin and yaw from the transform for the current stance, checked in the
        /// order standing, crouching, prone; if no stance flag is set, trax, tray, traz and
        /// transAngel keep their last values. CounterGrendle is sent before it is reset to 5, so
        /// receivers get the value held at the moment of the throw.
        /// </summary>
        private void TossGrendleeo()
        {
            if (dontGrendle == false)
            {
                if (IsStanding == true)
                {
                    trax = GrandLoca_Standing.transform.position.x;
                    tray = GrandLoca_Standing.transform.position.y;
                    traz = GrandLoca_Standing.transform.position.z;
                    transAngel = GrandLoca_Standing.transform.eulerAngles.y;
                }
                else if (IsCroshing == true)
                {
                    trax = GrandLoca_Chrosing.transform.position.x;
                    tray = GrandLoca_Chrosing.transform.position.y;
                    traz = GrandLoca_Chrosing.transform.position.z;
                    transAngel = GrandLoca_Chrosing.transform.eulerAngles.y;
                }
                else if (IsProno == true)
                {
                    trax = GrandLoca_Prono.transform.position.x;
                    tray = GrandLoca_Prono.transform.position.y;
                    traz = GrandLoca_Prono.transform.position.z;
                    transAngel = GrandLoca_Prono.transform.eulerAngles.y;
                }

                // Euler angles read back in 0 to 360, so a slight upward look arrives near 360
                // rather than as a negative pitch.
                cameraAngel = Camera.main.transform.eulerAngles.x;
                gameObject.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("GrendleStart",
                    PhotonTargets.All, trax, tray, traz, transAngel, cameraAngel, CounterGrendle);
                LineForGrendle.SetActive(false);
                animator.SetBool("Throw Grenade", false);
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("SwitchWeaponHand",
                    PhotonTargets.All, photonView.owner.NickName, 200);
                CounterGrendle = 5f;
                countdown.text = "";
            }
        }

        /// <summary>
        /// From 2 the text reads 1; the next call hides the icon and clears the text, and later
        /// calls hold the counter at 0.
        /// </summary>
        private void CountGrendle()
        {
            GrendleCounter--;
            if (GrendleCounter < 1)
            {
                ImageGrendle.SetActive(false);
                GrendleCounter = 0;
                GrendleCounterText.text = "";
            }
            else
            {
                GrendleCounterText.text = GrendleCounter + "";
            }
        }

        private void WoodEffectPickk()
        {
            WoodEffetcPick.GetComponent<EffectPickScript>().GoEffect();
        }

        /// <summary>
        /// For a human player only the owner applies damage, and only once IsStartGame,
        /// GONowToPlane and StopSendYourClother are all true. While IShootRPGNow is set, Damege is
        /// ignored and 0.3 is taken: Health 0.6 becomes 0.3.
        /// </summary>
        public void RpgOrGrendleDamage(float Damege, float dir)
        {
            if (Bot == false)
            {
                if (photonView.isMine)
                {
                    if (IsStartGame == true && GONowToPlane == true && StopSendYourClother == true)
                    {
                        if (IShootRPGNow == false)
                        {
                            Health -= Damege;
                            animator.SetBool("TakeHit", true);
                            isStartBloodFadeIn = true;

                            if (bloodParticleSystem != null)
                            {
                                bloodParticleSystem.Play();
                            }
                        }
                        else
                        {
                            Health -= 0.3f;
                            animator.SetBool("TakeHit", true);
                            isStartBloodFadeIn = true;

                            if (bloodParticleSystem != null)
                            {
                                bloodParticleSystem.Play();
                            }
                        }
                    }

                    // The hit arrow is rotated by dir degrees about Z and shown for 1.15 seconds,
                    // even when the state checks above skip the damage.
                    RtArrawFire.rotation = Quaternion.Euler(0, 0, dir);
                    ArrawFire.SetActive(true);
                    Invoke("DisArra", 1.15f);
                }
            }
            else
            {
                // A bot loses a fixed 0.5 regardless of Damege, and only on the master client; dir
                // is not used.
                if (PhotonNetwork.isMasterClient == true)
                {
                    Health -= 0.5f;
                    animator.SetBool("TakeHit", true);
                    Debug.Log("i am Ai And I Taked Damage :(");
                }
            }
        }

        private void DisArra()
        {
            ArrawFire.SetActive(false);
        }

        private void FlyChar()
        {
            animator.SetBool("Fly", true);
        }

        private void StopElimeUp()
        {
            countdown.text = "";
        }

        /// <summary>
        /// Owner only. Each saved name defaults to Medium, the comparisons are case-sensitive, and
        /// a stored value other than Low, Medium or High applies nothing for that setting.
        /// </summary>
        private void CheckSenQuality()
        {
            if (photonView.isMine)
            {
               string sensitivity = PlayerPrefs.GetString("Sensitivity", "Medium");

               if (sensitivity  == "Low")
               {
                   SenLow();
               }
               
               if (sensitivity == "Medium")
               {
                   SenMediem();
               }
               
               if (sensitivity == "High")
               {
                   SenHigh();
               }

               string quality = PlayerPrefs.GetString("Quality", "Medium");

               if (quality  == "Low")
               {
                   QualityLow();
               }
               
               if (quality == "Medium")
               {
                   QualityMediem();
               }
               
               if (quality == "High")
               {
                   QualityHigh();
               }
            }

        }

        /// <summary>
        /// This helper and HandParticleSystem below start FightWithHand only when it is not already
        /// playing, so calls made while it runs do nothing.
        /// </summary>
        private void bbloodHandParticleSystem()
        {
            if (FightWithHand.isPlaying == false)
            {
                FightWithHand.Play();
            }
        }

        private void HandParticleSystem()
        {
            if (FightWithHand.isPlaying == false)
            {
                FightWithHand.Play();
            }
        }

        private void StopWallChoping()
        {
            WallChoping.Stop();
            HitAxe.Stop();
        }

        private void ReturnBulletRPG()
        {
            BulletRPG.SetActive(true);
        }

        /// <summary>
        /// The int overload of Random.Range gives a yaw of 10 to 339 degrees and a lifetime of 10
        /// to 17 whole seconds. The copy is made with plain Instantiate, 5 units above the plane,
        /// so it exists only on this client, and nothing spawns once AirPlane is null.
        /// </summary>
        private void ManForParashotScript()
        {
            if (AirPlane != null)
            {
                GameObject parachutist = Instantiate(ManWithParashot,
                    new Vector3(AirPlane.transform.position.x, AirPlane.transform.position.y + 5,
                        AirPlane.transform.position.z), Quaternion.Euler(0, Random.Range(10, 340), 0));
                Destroy(parachutist, Random.Range(10, 18));
            }
        }

        public void BloodParticleSystemPlay()
        {
            bloodParticleSystem.Play();
        }
    }
}

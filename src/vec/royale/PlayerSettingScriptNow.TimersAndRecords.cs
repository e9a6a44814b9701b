/*
 * Runs the periodic match bookkeeping for a player object. Timed handlers decide a win, drain
 * health outside the blue zone, keep the FaIntPlay and AIPlaInt counters current, and drive the
 * end-of-match and death sequences. These handlers share fields such as IsGameEnd, OneCheckingWin,
 * FaIntPlay and AIPlaInt. A win found by Every4Sec, or a death handled by IamDead, clears all
 * input, broadcasts ending RPCs, reports through ManagGame.Instance.BeforeLeaveRoom and then hands
 * the score to RecordWin or RecordLose, which start a repeating routine. SendNewRecord separately
 * sends the saved PlayerPrefs stats as one HTTP GET request.
 */
namespace vec.royale
{
    using System.Collections;
    using UnityEngine;
    using UnityEngine.UI;
    using UnityEngine.Networking;
    using System.Collections.Generic;
    public partial class PlayerSettingScriptNow : Photon.PunBehaviour, IPunObservable
    {
        /// <summary>
        /// One tick of the win check, blue-zone damage, ping display and outfit broadcast. Both win
        /// rules use a head count formed from the two Photon team lists plus FaIntPlay and
        /// AIPlaInt.
        /// </summary>
        void Every4Sec()
        {
            if (!IsModeSquad)
            {
                // Solo rule: this player wins when the sum is exactly 1, the game has started,
                // GONowToPlane is set and Health is positive. Example: blue 1, red 0, FaIntPlay 0
                // and AIPlaInt 0 gives 1, which wins; one remaining bot makes it 2, which does
                // not.
                if (IsStartGame && GONowToPlane && PunTeams.PlayersPerTeam[PunTeams.Team.blue].Count + PunTeams.PlayersPerTeam[PunTeams.Team.red].Count + FaIntPlay + AIPlaInt == 1 && Health > 0)
                {
                    // OneCheckingWin limits the reward, the RPCs and the dance to the first tick
                    // that meets the condition. Later ticks only hide the HUD again below.
                    if (!IsGameEnd && OneCheckingWin)
                    {
                        // The score bonus is 120..199 and the points are 200..349, because Unity's
                        // integer Random.Range excludes its upper bound.
                        myScoreeer += Random.Range(120, 200);
                        int points = 0;
                        points += Random.Range(200, 350);
                        ManagGame.Instance.BeforeLeaveRoom("win", photonView.owner.name, 1, numberKiller, myScoreeer);
                        // Zeroing the joystick vector and every on-screen button, then the
                        // matching Axis flags, keeps an input that was held at the moment of
                        // winning from carrying on into the ending.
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
                        Iscontrol = false;
                        // SpeeeeedMoving is called only while IsSpeeeeedMoving is set, so that
                        // state is left before the match ends.
                        if (IsSpeeeeedMoving)
                        {
                            SpeeeeedMoving();
                        }
                        RecordWin(myScoreeer, points);
                        IsGameEnd = true;
                        HandAxis = false;
                        HandAxis2 = false;
                        FireAxis = false;
                        FireAxis2 = false;
                        // FireEnd is sent to all clients, keyed by the owner's nickname.
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("FireEnd", PhotonTargets.All, photonView.owner.NickName);
                        // Leaving zip-line mode is announced through ChangeClothees with the
                        // arguments 0 and 5.
                        if (IsZipLineMode)
                        {
                            IsZipLineMode = false;
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, photonView.owner.NickName, 0, 5);
                        }
                        Iscontrol = false;
                        Debug.Log("-------Game is End -------");
                        // Speed and strafe parameters are zeroed before StartDance runs 2 s later
                        // through Invoke.
                        animator.SetFloat("Speed_f", 0);
                        animator.SetFloat("leftright", 0);
                        Invoke("StartDance", 2f);
                        OneCheckingWin = false;
                    }
                    // The HUD is hidden on every tick while the win condition holds, not only on
                    // the first one.
                    JoyStickTool.SetActive(false);
                    MiniMap.SetActive(false);
                    ExitPanal.SetActive(false);
                    SCS.HideMap();
                    CanvasWhatIHaveWeapons.SetActive(false);
                    GunPoint.SetActive(false);
                }
            }
            else
            {
                // The squad rule works on team tags, so nothing is checked while MyRealyTeam is an
                // empty string.
                if (MyRealyTeam != "")
                {
                    // FindGameObjectsWithTag returns every active object that carries the team
                    // tag, so this player is included in teamMembers.Length.
                    GameObject[] teamMembers = GameObject.FindGameObjectsWithTag(MyRealyTeam);
                    // The squad wins when the head count minus the tagged teammates is 0, meaning
                    // every remaining player shares this tag. Example: 3 in the lists, FaIntPlay
                    // 0, AIPlaInt 0 and 3 tagged objects gives 0, which wins.
                    if (IsStartGame && GONowToPlane && PunTeams.PlayersPerTeam[PunTeams.Team.blue].Count + PunTeams.PlayersPerTeam[PunTeams.Team.red].Count + FaIntPlay + AIPlaInt - teamMembers.Length == 0 && Health > 0)
                    {
                        if (!IsGameEnd && OneCheckingWin)
                        {
                            // Squad rewards are larger than solo ones: the score bonus is 120..249
                            // and the points are 500..799.
                            myScoreeer += Random.Range(120, 250);
                            int points = 0;
                            points += Random.Range(500, 800);
                            ManagGame.Instance.BeforeLeaveRoom("win", photonView.owner.name, 1, numberKiller, myScoreeer);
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
                            Iscontrol = false;
                            if (IsSpeeeeedMoving)
                            {
                                SpeeeeedMoving();
                            }
                            RecordWin(myScoreeer, points);
                            IsGameEnd = true;
                            HandAxis = false;
                            HandAxis2 = false;
                            FireAxis = false;
                            FireAxis2 = false;
                            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("FireEnd", PhotonTargets.All, photonView.owner.NickName);
                            if (IsZipLineMode)
                            {
                                IsZipLineMode = false;
                                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, photonView.owner.NickName, 0, 5);
                            }
                            Debug.Log("-------Game is End -------");
                            animator.SetFloat("Speed_f", 0);
                            animator.SetFloat("leftright", 0);
                            Invoke("StartDance", 2f);
                            OneCheckingWin = false;
                        }
                        JoyStickTool.SetActive(false);
                        MiniMap.SetActive(false);
                        ExitPanal.SetActive(false);
                        SCS.HideMap();
                        CanvasWhatIHaveWeapons.SetActive(false);
                        GunPoint.SetActive(false);
                    }
                }
            }
            // Only the owning client takes zone damage: 0.03 per tick once IsStartGame is set. The
            // blood fade flag turns on even before the start. Damage stops once Health is -0.5 or
            // lower or the game has ended.
            if (IsOutBlueZone && photonView.isMine && !IsGameEnd && Health > -0.5f && StopSendYourClother)
            {
                isStartBloodFadeIn = true;
                if (IsStartGame)
                {
                    Health -= 0.03f;
                }
            }
            // The ping text is refreshed on every tick, in both modes.
            Ping.text = PhotonNetwork.GetPing() + " ms";
            if (StopSendYourClother == false)
            {
                // The outfit RPC repeats on every tick until StopSendYourClother becomes true. The
                // saved character index defaults to 19 when PlayerPrefs has none, and the last
                // argument is 1.
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, photonView.owner.NickName, PlayerPrefs.GetInt("PlayerCharacter", 19), 1);
                Debug.Log("I Send To Player Me Clother");
            }
        }

        /// <summary>
        /// Invoked 2 s after a win. It sends SwitchWeaponHand with 200 to all clients, clears the
        /// RPG and grenade animation flags, picks a DanceNumber of 1..6 and schedules StopDance
        /// after 20..29 s.
        /// </summary>
        void StartDance()
        {
            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 200);
            animator.SetBool("IsRPGRocket", false);
            animator.SetBool("Throw Grenade", false);
            animator.SetInteger("State", 0);
            animator.SetInteger("DanceNumber", Random.Range(1, 7));
            Invoke("StopDance", Random.Range(20, 30));

        }
        /// <summary>
        /// Puts the animator back to State 0 with DanceNumber 0, which ends the dance that
        /// StartDance chose.
        /// </summary>
        void StopDance()
        {
            animator.SetInteger("State", 0);
            animator.SetInteger("DanceNumber", 0);
        }


        /// <summary>
        /// Runs the team-size check once per request. IcheckNubmerTeam guards it, and both branches
        /// clear that flag.
        /// </summary>
        void CheckNumberTeam()
        {
            if (IcheckNubmerTeam)
            {
                // Four or fewer objects with the tag, this player included, means the team has
                // room. The team flags are set, StartShowFriend begins repeating after 1 s every 4
                // s, and the tag is sent again.
                if (GameObject.FindGameObjectsWithTag(MyRealyTeam).Length <= 4)
                {
                    IRealyInTeam = true;
                    IHaveTeam = true;
                    IcheckNubmerTeam = false;
                    InvokeRepeating("StartShowFriend", 1f, 4f);
                    ResendMyTagAgain();
                }
                else
                {
                    // When the player tried to join a friend, a full team shows a notice for 3 s
                    // before StopKnoDown runs. The rich-text colour tag tints only the word Full.
                    if (IsWantJoinWithFrin)
                    {
                        Debug.Log("Friend's Team Is Full!");
                        IsWantJoinWithFrin = false;
                        NameFriendWantJoinWit = "";
                        IHaveTeam = false;
                        TextElitmedKnockDown.text = "Friend's Team Is"+ "<color=#FF5656FF>" + " Full " + "</color>" + "!";
                        ElitmedKnockDown.SetActive(true);
                        Invoke("StopKnoDown", 3f);
                    }
                    // In every full-team case the join request is dropped, the team tag is emptied
                    // and StartFindTeam is retried after 2 s.
                    IsWantJoinWithFrin = false;
                    NameFriendWantJoinWit = "";
                    MyRealyTeam = "";
                    IHaveTeam = false;
                    Invoke("StartFindTeam", 2f);
                    IcheckNubmerTeam = false;
                }
            }
        }
        /// <summary>
        /// After any tick both guard flags are true; the if checks only skip writing a value that
        /// is already set.
        /// </summary>
        void Every8Sec()
        {
            if (!forNotTakeTwiceBuller)
            {
                forNotTakeTwiceBuller = true;
            }
            if (!onceonlyforweaponbullet)
            {
                onceonlyforweaponbullet = true;
            }
        }

        /// <summary>
        /// Posts one OneKillOne notice through SCS. This happens only when StartDeathFakePlay and
        /// IsNamesFaPlayer are set and FaIntPlay is above 5.
        /// </summary>
        void Every30Sec()
        {
            if (StartDeathFakePlay && FaIntPlay > 5 && IsNamesFaPlayer)
            {
                // A coin flip on Random.value chooses whether the third argument is true or false;
                // the two calls are otherwise the same. Both names are drawn independently, so the
                // same name can appear twice.
                if (Random.value > 0.5f)
                {

                    if (SCS != null)
                    {
                        // Random.Range(0, Length) never returns Length, so each index stays inside
                        // NamesPlayers.
                        SCS.OneKillOne(NamesPlayers[Random.Range(0, NamesPlayers.Length)], NamesPlayers[Random.Range(0, NamesPlayers.Length)], true);
                    }
                }
                else
                {
                    if (SCS != null)
                    {
                        SCS.OneKillOne(NamesPlayers[Random.Range(0, NamesPlayers.Length)], NamesPlayers[Random.Range(0, NamesPlayers.Length)], false);
                    }
                }
            }
        }

        void Every1SecTwo()
        {

        }
        /// <summary>
        /// While NagesFaIntPlayStart is set, FaIntPlay drops by one per tick. When it reaches 0 it
        /// is held at 0 and the countdown switches itself off.
        /// </summary>
        void Every8SecTwo()
        {
            if (NagesFaIntPlayStart)
            {
                FaIntPlay--;
                if (FaIntPlay <= 0)
                {
                    FaIntPlay = 0;
                    NagesFaIntPlayStart = false;
                }
            }
        }
        /// <summary>
        /// While MoFaIntPlaStart is set, FaIntPlay grows by 1..7 per tick. The cap is applied only
        /// on the next tick, so the value can pass 75 for one tick: 72 + 7 = 79, then it is set
        /// back to 75.
        /// </summary>
        void Every4SecTwo()
        {
            if (MoFaIntPlaStart)
            {
                if (FaIntPlay < 75)
                {
                    FaIntPlay += Random.Range(1, 8);

                }
                else
                {
                    FaIntPlay = 75;
                }
            }
            // AIPlaInt is recounted from the objects tagged BotAI on every tick, whatever the
            // growth flag says. It feeds the head counts in Every4Sec and IamDead.
            GameObject[] bots = GameObject.FindGameObjectsWithTag("BotAI");
            AIPlaInt = bots.Length;
        }

        /// <summary>
        /// Coroutine that reads the saved stats from PlayerPrefs, each with a default when the key
        /// is missing, and sends them as query parameters of a single GET request.
        /// </summary>
        IEnumerator SendNewRecord()
        {
            string PlayerName = PlayerPrefs.GetString("PlayerName", "Player9563");
            int genderCode = PlayerPrefs.GetInt("Gender", 1);
            int points = PlayerPrefs.GetInt("PointsPlayer", 0);
            int kills = PlayerPrefs.GetInt("PlayerKills", 0);
            int matchCount = PlayerPrefs.GetInt("MatchCounts", 2);
            string playerId = PlayerPrefs.GetString("PlayerID", "zHmPRo" + Random.RandomRange(100000, 1000000));
            int coins = PlayerPrefs.GetInt("PlayerCoins", 100);
            string gender;
            // A saved gender code of 1 maps to Male; any other value maps to Female.
            if (genderCode == 1)
            {
                gender = "Male";
            }
            else
            {
                gender = "Female";
            }
            // The name and player ID are URL-escaped and, like the gender, wrapped in double
            // quotes. The numbers are appended as plain text.
            UnityWebRequest www = UnityWebRequest.Get("https://www.game-records.example/gamedata/records.php?name=" + '\"' + UnityWebRequest.EscapeURL(PlayerName) + '\"' + "&gender=" + '\"' + gender + '\"' + "&points=" + points + "&killed=" + kills + "&matchcounts=" + matchCount + "&playerid=" + '\"' + UnityWebRequest.EscapeURL(playerId) + '\"' + "&coin=" + coins + "");
            // Yielding on Send suspends the coroutine until the request finishes.
            yield return www.Send();

            // Network and HTTP failures are only logged. There is no retry, and the saved values
            // are left as they were.
            if (www.isNetworkError || www.isHttpError)
            {
                Debug.Log(www.error);
            }
            else
            {
                string results = www.downloadHandler.text;
                Debug.Log("I send data to DatabaseRespone From Database is : " + results);
            }
            // Dispose releases the request on both the error path and the success path.
            www.Dispose();
        }


        /// <summary>
        /// Death coroutine. After 0.2 s, onceforDeaded lets the body run once. That run records the
        /// place, drops the loot near the body, decides between loss and win and ends the match
        /// locally.
        /// </summary>
        IEnumerator IamDead()
        {
            yield return new WaitForSeconds(0.2f);
            if (onceforDeaded)
            {

                animator.SetTrigger("Death");
                Iscontrol = false;
                // placeAtDeath is the head count at this moment. A value above 1 means other
                // players remain, so the death counts as a loss at that place.
                placeAtDeath = PunTeams.PlayersPerTeam[PunTeams.Team.red].Count + PunTeams.PlayersPerTeam[PunTeams.Team.blue].Count + FaIntPlay + AIPlaInt;
                JoyStickTool.SetActive(false);
                MiniMap.SetActive(false);
                ExitPanal.SetActive(false);
                SCS.HideMap();
                CanvasWhatIHaveWeapons.SetActive(false);
                GunPoint.SetActive(false);
                // Each drop is offset from the body by -5..5 whole units on x and z, with y
                // unchanged. Each drop also gets its own name from Random.Range(1000, 999999).
                float x = transform.position.x;
                float y = transform.position.y;
                float z = transform.position.z;
                string unusedRandomName = Random.Range(1000, 99999) + "";
                // A carried weapon in the first slot is dropped with the arguments true and 0.
                if (BagWharHave[0] != "none")
                {
                    string randomName = Random.Range(1000, 999999) + "";
                    int offsetX = Random.Range(-5, 6);
                    int offsetZ = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, BagWharHave[0], randomName, "none", true, 0);
                    Debug.Log("I reswabn Weapon: " + BagWharHave[0]);
                }
                // A matching ammo box with false and 2 follows the weapon. Shotguns drop 12GAUGE,
                // AKM/AWP/M24/MINIGUN drop MM7, UMP9/MICRO UZI/P92/UMP5 drop MM9, SCAR/M416/M16A4
                // drop MM5 and TOMMY GUN drops ACP45. Any other weapon drops without ammo.
                if (BagWharHave[0] != "none")
                {
                    if (BagWharHave[0] == "S1897" || BagWharHave[0] == "S686" || BagWharHave[0] == "S12K")
                    {
                        string randomName = Random.Range(1000, 999999) + "";
                        int offsetX = Random.Range(-5, 6);
                        int offsetZ = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "12GAUGE", randomName, "none", false, 2);
                    }
                    if (BagWharHave[0] == "AKM" || BagWharHave[0] == "AWP" || BagWharHave[0] == "M24" || BagWharHave[0] == "MINIGUN")
                    {
                        string randomName = Random.Range(1000, 999999) + "";
                        int offsetX = Random.Range(-5, 6);
                        int offsetZ = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "MM7", randomName, "none", false, 2);
                    }
                    if (BagWharHave[0] == "UMP9" || BagWharHave[0] == "MICRO UZI" || BagWharHave[0] == "P92" || BagWharHave[0] == "UMP5")
                    {
                        string randomName = Random.Range(1000, 999999) + "";
                        int offsetX = Random.Range(-5, 6);
                        int offsetZ = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "MM9", randomName, "none", false, 2);
                    }
                    if (BagWharHave[0] == "SCAR" || BagWharHave[0] == "M416" || BagWharHave[0] == "M16A4")
                    {
                        string randomName = Random.Range(1000, 999999) + "";
                        int offsetX = Random.Range(-5, 6);
                        int offsetZ = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "MM5", randomName, "none", false, 2);
                    }
                    if (BagWharHave[0] == "TOMMY GUN")
                    {
                        string randomName = Random.Range(1000, 999999) + "";
                        int offsetX = Random.Range(-5, 6);
                        int offsetZ = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "ACP45", randomName, "none", false, 2);
                    }
                }
                // The second slot repeats the same weapon-then-ammo drops.
                if (BagWharHave[1] != "none")
                {
                    string randomName = Random.Range(1000, 999999) + "";
                    int offsetX = Random.Range(-5, 6);
                    int offsetZ = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, BagWharHave[1], randomName, "none", true, 0);
                    Debug.Log("I reswabn Weapon: " + BagWharHave[1]);
                }
                if (BagWharHave[1] != "none")
                {
                    if (BagWharHave[1] == "S1897" || BagWharHave[1] == "S686" || BagWharHave[1] == "S12K")
                    {
                        string randomName = Random.Range(1000, 999999) + "";
                        int offsetX = Random.Range(-5, 6);
                        int offsetZ = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "12GAUGE", randomName, "none", false, 2);
                    }
                    if (BagWharHave[1] == "AKM" || BagWharHave[1] == "AWP" || BagWharHave[1] == "M24" || BagWharHave[1] == "MINIGUN")
                    {
                        string randomName = Random.Range(1000, 999999) + "";
                        int offsetX = Random.Range(-5, 6);
                        int offsetZ = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "MM7", randomName, "none", false, 2);
                    }
                    if (BagWharHave[1] == "UMP9" || BagWharHave[1] == "MICRO UZI" || BagWharHave[1] == "P92" || BagWharHave[1] == "UMP5")
                    {
                        string randomName = Random.Range(1000, 999999) + "";
                        int offsetX = Random.Range(-5, 6);
                        int offsetZ = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "MM9", randomName, "none", false, 2);
                    }
                    if (BagWharHave[1] == "SCAR" || BagWharHave[1] == "M416" || BagWharHave[1] == "M16A4")
                    {
                        string randomName = Random.Range(1000, 999999) + "";
                        int offsetX = Random.Range(-5, 6);
                        int offsetZ = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "MM5", randomName, "none", false, 2);
                    }
                    if (BagWharHave[1] == "TOMMY GUN")
                    {
                        string randomName = Random.Range(1000, 999999) + "";
                        int offsetX = Random.Range(-5, 6);
                        int offsetZ = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "ACP45", randomName, "none", false, 2);
                    }
                }
                // The RPG is dropped when its HUD image is active, together with one RPGbullet box
                // placed at a separate offset.
                if (ImageRPG.activeInHierarchy)
                {
                    string randomName = Random.Range(1000, 999999) + "";
                    int offsetX = Random.Range(-5, 6);
                    int offsetZ = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "RPG", randomName, "none", true, 0);
                    Debug.Log("I reswabn Weapon: RPG");
                    string rocketName = Random.Range(1000, 999999) + "";
                    int rocketOffsetX = Random.Range(-5, 6);
                    int rocketOffsetZ = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + rocketOffsetX, y, z + rocketOffsetZ, 0f, "RPGbullet", rocketName, "none", true, 0);
                    Debug.Log("I reswabn Weapon: RPG");
                }
                // The scope drop name is the prefix Scopee followed by the value of WhatIsScope.
                if (WhatIsScope != "none")
                {
                    string randomName = Random.Range(1000, 999999) + "";
                    int offsetX = Random.Range(-5, 6);
                    int offsetZ = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "Scopee" + WhatIsScope, randomName, "none", true, 0);
                    Debug.Log("I reswabn : " + "Scopee" + WhatIsScope);
                }
                if (Bag != "none")
                {
                    string randomName = Random.Range(1000, 999999) + "";
                    int offsetX = Random.Range(-5, 6);
                    int offsetZ = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, Bag, randomName, "none", true, 0);
                    Debug.Log("I reswabn : " + Bag);
                }
                if (Helmet != "none")
                {
                    string randomName = Random.Range(1000, 999999) + "";
                    int offsetX = Random.Range(-5, 6);
                    int offsetZ = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, Helmet, randomName, "none", true, 0);
                    Debug.Log("I reswabn : " + Helmet);
                }
                // Any positive MedicineCount drops exactly one Medic item, not one per unit.
                if (MedicineCount > 0)
                {
                    string randomName = Random.Range(1000, 999999) + "";
                    int offsetX = Random.Range(-5, 6);
                    int offsetZ = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + offsetX, y, z + offsetZ, 0f, "Medic", randomName, "none", true, 0);
                    Debug.Log("I reswabn : " + "Medic");
                }
                if (IsSpeeeeedMoving)
                {
                    SpeeeeedMoving();
                }
                // Loss path: the score bonus is 30..89 and the points are 100..249, and
                // placeAtDeath is reported as the rank. Example: three players left, this one
                // included, reports place 3.
                if (placeAtDeath > 1)
                {
                    myScoreeer += Random.Range(30, 90);
                    int points = 0;
                    points += Random.Range(100, 250);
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
                    ManagGame.Instance.BeforeLeaveRoom("lose", photonView.owner.NickName, placeAtDeath, numberKiller, myScoreeer);
                    // PhotonNetwork.player is moved to Team.none. SetTeamID 0 is sent buffered, so
                    // Photon also delivers it to clients that join later. The tag is then reset to
                    // Player on all clients.
                    PhotonNetwork.player.SetTeam(PunTeams.Team.none);
                    GetComponent<PhotonView>().RPC("SetTeamID", PhotonTargets.AllBuffered, 0);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("MyTAG", PhotonTargets.All, photonView.owner.NickName, "Player");
                    Debug.Log("I Send To Players My Tag");
                    CanSendTag = true;
                    RecordLose(myScoreeer, points);
                }
                else
                {
                    // A death with placeAtDeath of 1 or less counts as a win, with the same
                    // rewards, report and dance as the solo win in Every4Sec.
                    myScoreeer += Random.Range(120, 200);
                    int points = 0;
                    points += Random.Range(200, 350);
                    ManagGame.Instance.BeforeLeaveRoom("win", photonView.owner.name, 1, numberKiller, myScoreeer);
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
                    Iscontrol = false;
                    Invoke("StartDance", 2f);
                    RecordWin(myScoreeer, points);
                }
                // This ending is shared by both outcomes: the movement animation stops, IsGameEnd
                // is set, input is cleared, FireEnd is broadcast and zip-line mode is left.
                animator.SetFloat("Speed_f", 0);
                animator.SetFloat("leftright", 0);
                IsGameEnd = true;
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
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("FireEnd", PhotonTargets.All, photonView.owner.NickName);
                if (IsZipLineMode)
                {
                    IsZipLineMode = false;
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, photonView.owner.NickName, 0, 5);
                }
                Debug.Log("-------Game is End -------");
                // Clearing onceforDeaded makes any later run of this coroutine skip straight to
                // the final log.
                onceforDeaded = false;
            }
            Debug.Log("I dead");
        }
        /// <summary>
        /// Turns off the SCS kill and zone notices, stores the totals and starts RecordWinEvery1Sec
        /// at once, repeating every 0.5 s.
        /// </summary>
        void RecordWin(int Score, int point)
        {
            SCS.IsCanNoticeOneKillOne = false;
            SCS.IsCanNoticeZone = false;
            // RecordWin and RecordLose both store into AllScoreLose and AllPointLose. The outcome
            // is carried only by which repeating routine is started.
            AllScoreLose = Score;
            AllPointLose = point;
            InvokeRepeating("RecordWinEvery1Sec", 0f, 0.5f);
        }
        /// <summary>
        /// Works the same way as RecordWin but starts RecordLoseEvery1Sec instead, also at once and
        /// every 0.5 s.
        /// </summary>
        void RecordLose(int Score, int point)
        {
            SCS.IsCanNoticeOneKillOne = false;
            SCS.IsCanNoticeZone = false;
            AllScoreLose = Score;
            AllPointLose = point;
            InvokeRepeating("RecordLoseEvery1Sec", 0f, 0.5f);
        }
    }
}

namespace vec.royale
{
    using System.Collections;
    using UnityEngine;
    using UnityEngine.UI;
    using UnityEngine.Networking;
    using System.Collections.Generic;
    public partial class PlayerSettingScriptNow : Photon.PunBehaviour, IPunObservable
    {
        void Every4Sec()
        {
            if (!IsModeSquad)
            {
                if (IsStartGame && GONowToPlane && PunTeams.PlayersPerTeam[PunTeams.Team.blue].Count + PunTeams.PlayersPerTeam[PunTeams.Team.red].Count + FaIntPlay + AIPlaInt == 1 && Health > 0)
                {
                    if (!IsGameEnd && OneCheckingWin)
                    {
                        myScoreeer += Random.Range(120, 200);
                        int ff = 0;
                        ff += Random.Range(200, 350);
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
                        RecordWin(myScoreeer, ff);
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
                        Iscontrol = false;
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
            else
            {
                if (MyRealyTeam != "")
                {
                    GameObject[] ArTeamAI = GameObject.FindGameObjectsWithTag(MyRealyTeam);
                    if (IsStartGame && GONowToPlane && PunTeams.PlayersPerTeam[PunTeams.Team.blue].Count + PunTeams.PlayersPerTeam[PunTeams.Team.red].Count + FaIntPlay + AIPlaInt - ArTeamAI.Length == 0 && Health > 0)
                    {
                        if (!IsGameEnd && OneCheckingWin)
                        {
                            myScoreeer += Random.Range(120, 250);
                            int ff = 0;
                            ff += Random.Range(500, 800);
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
                            RecordWin(myScoreeer, ff);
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
            if (IsOutBlueZone && photonView.isMine && !IsGameEnd && Health > -0.5f && StopSendYourClother)
            {
                isStartBloodFadeIn = true;
                if (IsStartGame)
                {
                    Health -= 0.03f;
                }
            }
            Ping.text = PhotonNetwork.GetPing() + " ms";
            if (StopSendYourClother == false)
            {
                GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, photonView.owner.NickName, PlayerPrefs.GetInt("PlayerCharacter", 19), 1);
                Debug.Log("I Send To Player Me Clother");
            }
        }

        void StartDance()
        {
            GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("SwitchWeaponHand", PhotonTargets.All, photonView.owner.NickName, 200);
            animator.SetBool("IsRPGRocket", false);
            animator.SetBool("Throw Grenade", false);
            animator.SetInteger("State", 0);
            animator.SetInteger("DanceNumber", Random.Range(1, 7));
            Invoke("StopDance", Random.Range(20, 30));

        }
        void StopDance()
        {
            animator.SetInteger("State", 0);
            animator.SetInteger("DanceNumber", 0);
        }


        void CheckNumberTeam()
        {
            if (IcheckNubmerTeam)
            {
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
                    IsWantJoinWithFrin = false;
                    NameFriendWantJoinWit = "";
                    MyRealyTeam = "";
                    IHaveTeam = false;
                    Invoke("StartFindTeam", 2f);
                    IcheckNubmerTeam = false;
                }
            }
        }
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

        void Every30Sec()
        {
            if (StartDeathFakePlay && FaIntPlay > 5 && IsNamesFaPlayer)
            {
                if (Random.value > 0.5f)
                {

                    if (SCS != null)
                    {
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
            GameObject[] ArTeamAI2 = GameObject.FindGameObjectsWithTag("BotAI");
            AIPlaInt = ArTeamAI2.Length;
        }

        IEnumerator SendNewRecord()
        {
            string PlayerName = PlayerPrefs.GetString("PlayerName", "Player9563");
            int Gnd = PlayerPrefs.GetInt("Gender", 1);
            int PP = PlayerPrefs.GetInt("PointsPlayer", 0);
            int PK = PlayerPrefs.GetInt("PlayerKills", 0);
            int MC = PlayerPrefs.GetInt("MatchCounts", 2);
            string PID = PlayerPrefs.GetString("PlayerID", "zHmPRo" + Random.RandomRange(100000, 1000000));
            int PC = PlayerPrefs.GetInt("PlayerCoins", 100);
            string ttt;
            if (Gnd == 1)
            {
                ttt = "Male";
            }
            else
            {
                ttt = "Female";
            }
            UnityWebRequest www = UnityWebRequest.Get("https://www.game-records.example/gamedata/records.php?name=" + '\"' + UnityWebRequest.EscapeURL(PlayerName) + '\"' + "&gender=" + '\"' + ttt + '\"' + "&points=" + PP + "&killed=" + PK + "&matchcounts=" + MC + "&playerid=" + '\"' + UnityWebRequest.EscapeURL(PID) + '\"' + "&coin=" + PC + "");
            yield return www.Send();

            if (www.isNetworkError || www.isHttpError)
            {
                Debug.Log(www.error);
            }
            else
            {
                string results = www.downloadHandler.text;
                Debug.Log("I send data to DatabaseRespone From Database is : " + results);
            }
            www.Dispose();
        }


        IEnumerator IamDead()
        {
            yield return new WaitForSeconds(0.2f);
            if (onceforDeaded)
            {

                animator.SetTrigger("Death");
                Iscontrol = false;
                nn = PunTeams.PlayersPerTeam[PunTeams.Team.red].Count + PunTeams.PlayersPerTeam[PunTeams.Team.blue].Count + FaIntPlay + AIPlaInt;
                JoyStickTool.SetActive(false);
                MiniMap.SetActive(false);
                ExitPanal.SetActive(false);
                SCS.HideMap();
                CanvasWhatIHaveWeapons.SetActive(false);
                GunPoint.SetActive(false);
                float x = transform.position.x;
                float y = transform.position.y;
                float z = transform.position.z;
                string keyyy = Random.Range(1000, 99999) + "";
                if (BagWharHave[0] != "none")
                {
                    string keyyy2 = Random.Range(1000, 999999) + "";
                    int xy = Random.Range(-5, 6);
                    int xy2 = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy, y, z + xy2, 0f, BagWharHave[0], keyyy2, "none", true, 0);
                    Debug.Log("I reswabn Weapon: " + BagWharHave[0]);
                }
                if (BagWharHave[0] != "none")
                {
                    if (BagWharHave[0] == "S1897" || BagWharHave[0] == "S686" || BagWharHave[0] == "S12K")
                    {
                        string keyyy3 = Random.Range(1000, 999999) + "";
                        int xy3 = Random.Range(-5, 6);
                        int xy4 = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy3, y, z + xy4, 0f, "12GAUGE", keyyy3, "none", false, 2);
                    }
                    if (BagWharHave[0] == "AKM" || BagWharHave[0] == "AWP" || BagWharHave[0] == "M24" || BagWharHave[0] == "MINIGUN")
                    {
                        string keyyy4 = Random.Range(1000, 999999) + "";
                        int xy5 = Random.Range(-5, 6);
                        int xy6 = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy5, y, z + xy6, 0f, "MM7", keyyy4, "none", false, 2);
                    }
                    if (BagWharHave[0] == "UMP9" || BagWharHave[0] == "MICRO UZI" || BagWharHave[0] == "P92" || BagWharHave[0] == "UMP5")
                    {
                        string keyyy5 = Random.Range(1000, 999999) + "";
                        int xy7 = Random.Range(-5, 6);
                        int xy8 = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy7, y, z + xy8, 0f, "MM9", keyyy5, "none", false, 2);
                    }
                    if (BagWharHave[0] == "SCAR" || BagWharHave[0] == "M416" || BagWharHave[0] == "M16A4")
                    {
                        string keyyy6 = Random.Range(1000, 999999) + "";
                        int xy9 = Random.Range(-5, 6);
                        int xy10 = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy9, y, z + xy10, 0f, "MM5", keyyy6, "none", false, 2);
                    }
                    if (BagWharHave[0] == "TOMMY GUN")
                    {
                        string keyyy7 = Random.Range(1000, 999999) + "";
                        int xy11 = Random.Range(-5, 6);
                        int xy12 = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy11, y, z + xy12, 0f, "ACP45", keyyy7, "none", false, 2);
                    }
                }
                if (BagWharHave[1] != "none")
                {
                    string keyyy8 = Random.Range(1000, 999999) + "";
                    int xy13 = Random.Range(-5, 6);
                    int xy14 = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy13, y, z + xy14, 0f, BagWharHave[1], keyyy8, "none", true, 0);
                    Debug.Log("I reswabn Weapon: " + BagWharHave[1]);
                }
                if (BagWharHave[1] != "none")
                {
                    if (BagWharHave[1] == "S1897" || BagWharHave[1] == "S686" || BagWharHave[1] == "S12K")
                    {
                        string keyyy9 = Random.Range(1000, 999999) + "";
                        int xy15 = Random.Range(-5, 6);
                        int xy16 = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy15, y, z + xy16, 0f, "12GAUGE", keyyy9, "none", false, 2);
                    }
                    if (BagWharHave[1] == "AKM" || BagWharHave[1] == "AWP" || BagWharHave[1] == "M24" || BagWharHave[1] == "MINIGUN")
                    {
                        string keyyy10 = Random.Range(1000, 999999) + "";
                        int xy17 = Random.Range(-5, 6);
                        int xy18 = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy17, y, z + xy18, 0f, "MM7", keyyy10, "none", false, 2);
                    }
                    if (BagWharHave[1] == "UMP9" || BagWharHave[1] == "MICRO UZI" || BagWharHave[1] == "P92" || BagWharHave[1] == "UMP5")
                    {
                        string keyyy11 = Random.Range(1000, 999999) + "";
                        int xy19 = Random.Range(-5, 6);
                        int xy20 = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy19, y, z + xy20, 0f, "MM9", keyyy11, "none", false, 2);
                    }
                    if (BagWharHave[1] == "SCAR" || BagWharHave[1] == "M416" || BagWharHave[1] == "M16A4")
                    {
                        string keyyy12 = Random.Range(1000, 999999) + "";
                        int xy21 = Random.Range(-5, 6);
                        int xy22 = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy21, y, z + xy22, 0f, "MM5", keyyy12, "none", false, 2);
                    }
                    if (BagWharHave[1] == "TOMMY GUN")
                    {
                        string keyyy13 = Random.Range(1000, 999999) + "";
                        int xy23 = Random.Range(-5, 6);
                        int xy24 = Random.Range(-5, 6);
                        GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy23, y, z + xy24, 0f, "ACP45", keyyy13, "none", false, 2);
                    }
                }
                if (ImageRPG.activeInHierarchy)
                {
                    string keyyy14 = Random.Range(1000, 999999) + "";
                    int xy25 = Random.Range(-5, 6);
                    int xy26 = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy25, y, z + xy26, 0f, "RPG", keyyy14, "none", true, 0);
                    Debug.Log("I reswabn Weapon: RPG");
                    string keyyy15 = Random.Range(1000, 999999) + "";
                    int xy27 = Random.Range(-5, 6);
                    int xy28 = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy27, y, z + xy28, 0f, "RPGbullet", keyyy15, "none", true, 0);
                    Debug.Log("I reswabn Weapon: RPG");
                }
                if (WhatIsScope != "none")
                {
                    string keyyy16 = Random.Range(1000, 999999) + "";
                    int xy29 = Random.Range(-5, 6);
                    int xy30 = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy29, y, z + xy30, 0f, "Scopee" + WhatIsScope, keyyy16, "none", true, 0);
                    Debug.Log("I reswabn : " + "Scopee" + WhatIsScope);
                }
                if (Bag != "none")
                {
                    string keyyy17 = Random.Range(1000, 999999) + "";
                    int xy31 = Random.Range(-5, 6);
                    int xy32 = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy31, y, z + xy32, 0f, Bag, keyyy17, "none", true, 0);
                    Debug.Log("I reswabn : " + Bag);
                }
                if (Helmet != "none")
                {
                    string keyyy18 = Random.Range(1000, 999999) + "";
                    int xy33 = Random.Range(-5, 6);
                    int xy34 = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy33, y, z + xy34, 0f, Helmet, keyyy18, "none", true, 0);
                    Debug.Log("I reswabn : " + Helmet);
                }
                if (MedicineCount > 0)
                {
                    string keyyy19 = Random.Range(1000, 999999) + "";
                    int xy35 = Random.Range(-5, 6);
                    int xy36 = Random.Range(-5, 6);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("BoxWeaponAndAmmo", PhotonTargets.All, x + xy35, y, z + xy36, 0f, "Medic", keyyy19, "none", true, 0);
                    Debug.Log("I reswabn : " + "Medic");
                }
                if (IsSpeeeeedMoving)
                {
                    SpeeeeedMoving();
                }
                if (nn > 1)
                {
                    myScoreeer += Random.Range(30, 90);
                    int Porty = 0;
                    Porty += Random.Range(100, 250);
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
                    ManagGame.Instance.BeforeLeaveRoom("lose", photonView.owner.NickName, nn, numberKiller, myScoreeer);
                    PhotonNetwork.player.SetTeam(PunTeams.Team.none);
                    GetComponent<PhotonView>().RPC("SetTeamID", PhotonTargets.AllBuffered, 0);
                    GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("MyTAG", PhotonTargets.All, photonView.owner.NickName, "Player");
                    Debug.Log("I Send To Players My Tag");
                    CanSendTag = true;
                    RecordLose(myScoreeer, Porty);
                }
                else
                {
                    myScoreeer += Random.Range(120, 200);
                    int ff = 0;
                    ff += Random.Range(200, 350);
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
                    RecordWin(myScoreeer, ff);
                }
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
                onceforDeaded = false;
            }
            Debug.Log("I dead");
        }
        void RecordWin(int Score, int point)
        {
            SCS.IsCanNoticeOneKillOne = false;
            SCS.IsCanNoticeZone = false;
            AllScoreLose = Score;
            AllPointLose = point;
            InvokeRepeating("RecordWinEvery1Sec", 0f, 0.5f);
        }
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

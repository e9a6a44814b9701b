/*
 * Sets up and synchronises one networked player object in a Photon PUN match, for human players
 * and for copies flagged as Bot. Awake and Start do their setup only for non-bot copies. Within
 * that, only the owning client (photonView.isMine) wires the camera, HUD, PlayerPrefs-driven match
 * settings, team RPC and most repeating timers, while every non-bot copy, remote ones included,
 * looks up the shared effect managers and rebuilds the weapon, ammo and item tables. The repeated
 * and delayed calls that Start schedules by name drive the rest of the behaviour through methods
 * defined elsewhere in the class. OnPhotonSerializeView carries the object's tag and display name
 * from the owner to other clients.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

namespace vec.royale
{
    public partial class PlayerSettingScriptNow : Photon.PunBehaviour, IPunObservable
    {
        bool IShootRPGNow;
        public GameObject AutoFireImage;
        public GameObject NotAutoFireImage;
        public AudioSource StartDrink;
        public GameObject FirelightEfeect;
        bool CanCheckStay;
        public GameObject HandButton1;
        public GameObject HandButton2;
        public GameObject ElitmedKnockDown;
        public Text TextElitmedKnockDown;
        public AudioSource AfterDrink;
        public GameObject AfterDrinkEffect;

        int TringGoTeam;
        public AudioSource JumpFromPlane;
        public GameObject WhenChickenBloodObject;
        public GameObject ChickenimageBloodNages;
        public GameObject ArrowPlayer;
        public GameObject ArrowFriends;
        bool StellNotSend;
        int countAIPlayer;
        public bool IsZipLineMode;
        private Transform StartZipLine;
        private Vector3 EndZipLine;
        string smallTeamForChoosingTeam;
        int minDistanceForChoosingTeam;
        bool IsWantJoinWithFrin;
        bool IHaveTeam;
        bool IcheckNubmerTeam;
        bool IRealyInTeam;
        /// <summary>
        /// Static, so it is shared by every player copy on this client. Awake assigns it only for a
        /// non-bot copy owned locally, so it ends up holding the last such copy that woke.
        /// </summary>
        [Tooltip("The local player instance. Use this to know if the local player is represented in the Scene")]
        public static GameObject LocalPlayerInstance;
        /// <summary>
        /// When true, Awake and Start skip all their setup, so none of the tables, timers or UI
        /// references below are prepared by them for bots.
        /// </summary>
        public bool Bot;
        public bool IsStartGame;
        public GameObject CubeCamera;
        public Text informationForPlayer;
        public Text countdown;
        [Tooltip("The current Health of our player")]
        public float Health;
        [Tooltip("The current Number Clothe of our player")]
        int numClothe;
        public bool ClotheActive;
        [Tooltip("The current Number others of our player")]
        public bool FireFxBoolActive;
        public GameObject FireFX;
        string Tag;
        public string NameObject;
        RectTransform RectUIPanal;
        public GameObject CanvasWeaponsUI;
        public GameObject CanvasWhatIHaveWeapons;
        public GameObject CanvasTextsAndBloodEffect;
        public GameObject HEALTHbar;
        public bool Iscontrol;
        bool MedicTake;
        public GameObject CountHealing;
        public Text TextCountHealing;
        public GameObject CircleMedicie;
        bool HelpFriendHurt;
        public GameObject CountHealingFriend;
        public Text TextCountHealingFriend;
        public GameObject CircleMedicieFriend;
        bool IsHealingFriendNow;

        public GameObject HelpUIImage;
        string namefriendtohelphim;
        bool HelpFromFriend;
        public GameObject CountHealingHelpFromFriend;
        public Text TextCountHealingHelpFromFriend;
        public GameObject CircleMedicieHelpFromFriend;
        bool IsHealingHelpFromFriendNow;

        public GameObject MiniMap;
        bool Alive_Killedcheck;
        public Text AliveText;
        public Text KilledText;
        int playersalivecount;
        bool sentisstart;
        bool RealyStartCount;
        /// <summary>
        /// Loaded in Start from the int PlayerPrefs key "wait_time_to_start_game", which defaults
        /// to 60, and kept as a float.
        /// </summary>
        public float time;
        public float TimeCreaBot;
        StaFx Fxstar;
        GameObject AirPlane;
        public bool IminPlane;
        public bool ImInGlider;
        public GameObject JumpButton;
        public bool IjumpedAndImInAir;
        public bool Iminearth;
        public GameObject GunPoint;
        public GameObject CubeForSenWhenIamInAir;
        public GameObject ScopeEffect6;
        public GameObject ScopeEffect3;
        public bool DisplayScope;
        /// <summary>
        /// Static, so all player copies on this client see one value. Start copies it from
        /// ManagGame.teamwhere on the owner and sends it through SetTeamID while TeamNumber.teamID
        /// is still 0.
        /// </summary>
        public static int teamwhat;
        FxMandid fxManeger;
        BullitFX bullitFX;
        CubeForCamera camerawork;
        /// <summary>
        /// Read from PlayerPrefs "damageFloat" on the owner, with a default of 0.4.
        /// </summary>
        float damagee;
        int IsKilledBeforeForAI;
        int numberKiller;
        int myScoreeer;
        public AudioSource sourcehurt;
        public bool isStartBloodFadeIn;
        public GameObject BloodEffect;
        Color colorFadeToit;
        Image bloodFadeImage;
        public bool isStartBloodFadeInFly;
        public GameObject BloodEffectFly;
        Image Flyfadeinblood;
        int RandomNumber;
        /// <summary>
        /// Read from PlayerPrefs "count_players_to_start_game" on the owner, with a default of 2.
        /// </summary>
        int NumberPlayertoStartGame;
        public GameObject JoyStickTool;
        public GameObject handjoystick;
        public GameObject handjoystick2;
        int placeAtDeath;
        public Text CounterWood1;
        public Text CounterWood2;
        public Text CounterWood3;
        AudioListener AudiLisMainCamera;
        public AudioSource PropCreateSound;
        public AudioClip BoomWood;
        public GameObject ShootByHandObject;
        public GameObject Firejoystick;
        public GameObject Firejoystick2;
        public GameObject Axejoystick;
        public GameObject SpawnM16A4;
        public GameObject SpawnAKM;
        public GameObject SpawnScar;
        public GameObject SpawnTOONY_GUN;
        public GameObject SpawnM416;
        public GameObject SpawnMICRO_UZI;
        public GameObject SpawnP92;
        public GameObject SpawnUMP5;
        public GameObject SpawnUMP9;
        public GameObject Grendlejoystick;
        public GameObject RPGjoystick;
        public GameObject PropDeath;
        public GameObject PropUP;
        public GameObject PropSquare;
        public GameObject PropForward;
        public bool IsScope;
        public GameObject ScopeUI;
        FxActiveBlueMap fxMaBlueMap;
        bool IsOutBlueZone;
        public Text Ping;
        public GameObject ExitPanal;
        public Text QualityLowText;
        public Text QualityMediemText;
        public Text QualityHighText;
        public Text SenLowText;
        public Text SenMediemText;
        public Text SenHighText;
        public AudioSource FightWithHand;
        public GameObject BloodEffeftforme;
        public ParticleSystem bloodParticleSystem;
        /// <summary>
        /// These input flags are public so other components can read or write them, but they are
        /// hidden from the Inspector so scene data never presets them.
        /// </summary>
        [HideInInspector]
        public bool AxeAxis;
        [HideInInspector]
        public bool RPGAxis;
        [HideInInspector]
        public bool GrendAxis;
        [HideInInspector]
        public bool FireAxis;
        [HideInInspector]
        public bool ProbUpButton;
        [HideInInspector]
        public bool FireAxis2;
        [HideInInspector]
        public bool HandAxis;
        /// <summary>
        /// Taken from the NameScript.FetchNames of the object tagged "NamePlayers". When that
        /// object is absent, this stays unset and IsNamesFaPlayer is cleared instead.
        /// </summary>
        string[] NamesPlayers;
        bool StartDeathFakePlay;
        /// <summary>
        /// Picked by the owner in Start. The int overload of Random.Range excludes its upper bound,
        /// so a master client gets 1 to 4 and any other client gets 22 to 31.
        /// </summary>
        public int FaIntPlay;
        public int AIPlaInt;
        public bool MoFaIntPlaStart;
        public bool NagesFaIntPlayStart;
        public GameObject SettingButtonn;
        bool IsGameEnd;
        public GameObject JumpPlayerinEarthButton1;
        public GameObject Player1_tableFriends;
        public GameObject Player2_tableFriends;
        public GameObject Player3_tableFriends;
        public GameObject Player4_tableFriends;
        public Text[] PlayersFriends;
        public GameObject NumberUIFriendObject;
        /// <summary>
        /// Public, but Start overwrites it for every non-bot copy with 29 one-character strings, so
        /// values set in the Inspector do not survive.
        /// </summary>
        public string[] ArabicChar;
        public GameObject PlayerNotReal;
        public GameObject PlayerNotReal2;
        public GameObject PlayerNotReal3;
        float Idontknow2;
        [HideInInspector]
        public bool HandAxis2;
        public GameObject BloodEffeftforHand;
        ParticleSystem bloodHandParticleSystem;
        public bool IsSpeeeeedMoving;
        public GameObject SpeeedButton;
        public GameObject PropUpButton;
        public GameObject PropSquareButton;
        public GameObject PropForwadrButton;
        public GameObject ManWithParashot;
        int numberList;
        public GameObject WeaponsUI;
        WeaponUITest WUIT;
        Animator animator;
        public GameObject canvesWeapon;
        public GameObject WeapinUIInstat;

        /// <summary>
        /// The index order of this 15-name list is shared by Gun_Bullets, Gshdh_Bullets and
        /// Weapon5BulletList, so reordering one array shifts the meaning of the others.
        /// </summary>
        public string[] WeaponNowList;
        public string[] OtheritemList;
        /// <summary>
        /// Also 15 long. It holds a weapon's name only where that weapon sits in WeaponNowList and
        /// "--" elsewhere; for example index 7 is "P92" in both arrays.
        /// </summary>
        public string[] Weapon5BulletList;
        bool IsFiring1;
        bool IsFiring2;
        bool IsFiring3;
        bool IsFiring4;
        bool IsFiring5;
        bool IsFiring6;
        bool IsFiring7;
        /// <summary>
        /// Lists five ammo types. WeaponUmmoCount is parallel to it by index, and the five Guns…
        /// caliber lists follow the same order.
        /// </summary>
        public string[] WeaponUmmo;
        public string[] otherItemsList;
        public int[] BagCount;


        public string[] BagWharHave;

        public GameObject[] WeaponInMenu1;
        public GameObject[] WeaponInMenu2;
        /// <summary>
        /// Start replaces it with a fresh two-element array, so both slots begin false.
        /// </summary>
        public bool[] IsweaponinMenu;
        public GameObject SpawnAWP;
        public GameObject SpawnM24;
        public GameObject SpawnMINIGUN;
        public GameObject SpawnS1897;
        public GameObject SpawnS686;
        public GameObject SpawnS12K;
        public GameObject SpawnRPG;
        public GameObject SpawnGrendle;
        public GameObject acp45;
        public GameObject mm5_56;
        public GameObject mm9;
        public GameObject mm12gauge;
        public GameObject mm7_62;
        public GameObject SpawnRPG_Bullet;

        public GameObject Bag1;
        public GameObject Bag2;
        public GameObject Bag3;
        public GameObject Helmet1;
        public GameObject Helmet2;
        public GameObject Helmet3;
        public GameObject[] BagModels;
        public GameObject[] HelmetModels;
        public GameObject Scope3;
        public GameObject Scope6;
        public GameObject Medice;
        public GameObject Wood;

        public Transform swawpnWeapon;
        bool Is1Avalibe;
        bool Is2Avalibe;
        public GameObject showpanalweapon1;
        public GameObject showpanalweapon2;
        /// <summary>
        /// Start allocates both arrays as 15 zeroes, indexed like WeaponNowList.
        /// </summary>
        public int[] Gun_Bullets;
        public int[] Gshdh_Bullets;
        public Text GunBullet1;
        public Text GshdhBullet1;
        public Text GunBullet2;
        public Text GshdhBullet2;

        public GameObject bulletPrefab00;
        public Transform bulletSpawn00;

        public Transform bulletSpawnForLinePower;

        public GameObject bulletMaaBarPrefab;
        public GameObject bulletLinePoowerPrefab;

        public Transform maabarSpawn;
        bool ReloadStart;
        public GameObject[] Gun_Sounds;
        public string[] Guns12Gauge;
        public string[] Guns762mm;
        public string[] Guns9mm;
        public string[] Guns556mm;
        public string[] Guns45ACP;
        public int[] WeaponUmmoCount;

        public bool CheckbulletComeFromEarth;
        int MedicineCount;
        public Text MedicineCountText;

        public bool IsModeWeapon;
        public bool IsModeAxe;
        public bool IsGrendle;
        public bool IsRPG;
        public bool IsModeBuilding;
        public bool IsCroshing;
        public bool IsProno;
        public GameObject AxeObject;
        public GameObject PanalAxe;
        public GameObject PanalRPG;
        public GameObject BuildingBook;
        public GameObject PanalBuilding;
        public GameObject SmokeFireWhenReciveTarger;
        public GameObject TreeSmoke;
        public GameObject LineForGrendle;
        bool dontGrendle;

        public GameObject State1UI;
        public GameObject State2UI;
        public GameObject FireLoca;
        AnPlayer AnimPlayer;
        public GameObject GrandLoca_Standing;
        public GameObject GrandLoca_Chrosing;
        public GameObject GrandLoca_Prono;
        public GameObject GrendleIbject;
        public float howfarXCameraGrendle;
        float trax;
        float tray;
        float traz;
        float cameraAngel;
        float transAngel;

        public GameObject Missle_RPG;
        public AudioClip FireMissle_RPG;
        public AudioClip OpenGlider;
        float NextTimeForFire;
        int RPGCounter;
        int GrendleCounter;
        public Text RPGCounterText;
        public Text GrendleCounterText;
        public GameObject ImageGrendle;
        public GameObject ImageMedice;
        public GameObject ImageRPG;
        public GameObject BulletRPG;
        public float AxwSoundRate;
        public AudioSource WallChoping;
        public ParticleSystem HitAxe;

        public GameObject DoorStateUI;
        public Text DoorStateText;
        public GameObject WeaponBoxUI;
        public Text WeaponBoxUIText;
        public Text WeaponBoxUITextType;
        public GameObject WeaponUIImage;
        public GameObject AmmoUIImage;
        public bool IsChicken;
        bool StopSendYourClother;
        bool CanDeathNow;
        int AllScoreLose;
        int AllPointLose;
        public GameObject WoodEffetcPick;
        public GameObject ArrawFire;
        RectTransform RtArrawFire;
        public bool GONowToPlane;
        StateControlScript SCS;
        bool IsRamLow;
        Terrain TerrainGrass;
        bool IsDestoryTemp;
        GameObject underhousebuld;
        NavMeshAgent agent;
        public GameObject PointFire;
        int NumberRandomWeapon;
        bool IamDeadBot;
        bool IsFind;
        public GameObject EnemyFound;
        bool IsStartMove;
        public float floatforStartMove;
        public float WhenIDead;
        int IsearchEnemy;
        bool candeadBot;
        bool EndBotLife;
        bool OnceForKillEnemy;
        bool IsRandomTarget;
        int RandomClothes;
        /// <summary>
        /// These two flags start true; every other bool flag without an initializer starts false.
        /// </summary>
        public bool IsStanding = true;
        public bool CanMoveScreen = true;
        public GameObject Glider;
        public GameObject Wind;
        bool IsModeSquad;
        bool IsAutoFire;
        bool IsThereBullet = true;
        bool NextFire;
        bool NextFire2;
        bool IsStarFightHand;
        bool CaniPropBuld;
        /// <summary>
        /// Each flag decides whether OnPhotonSerializeView writes its value. Clearing one stops
        /// updates of that field on other clients, which keep the last value they received.
        /// </summary>
        bool CanSendTag = true;
        bool CanSendName = true;
        bool CheckCountBullet = true;
        bool CheckHealthBarbool = true;
        bool checkifdead;
        bool forNotTakeTwiceBuller;
        bool onceonlyforweaponbullet;
        bool IsNamesFaPlayer = true;
        bool onceforPlane = true;
        bool OnceForManWithParashot = true;
        bool OnceGlideGilde = true;
        bool IsCanSoundGlider = true;
        bool OneCheckingWin = true;
        bool onceforDeaded = true;
        float rang = 500f;
        float FireRateRPG = 1f;
        float fadeTimeout = 1f;
        float bloodFadeTime = 1f;
        float forinaircount = 3f;
        float CounterGrendle = 5f;
        float FloatMedicTake = 4f;
        float FloatHelpFriendHurt = 8f;
        float FloatHelpFromFriend = 7f;
        float FloatforReloadStart = 3.25f;
        float counterBloodChicken = 35f;
        float countforOneKillOne;
        float floatCaniBuld;
        float floatForCheckbulletComeFromEarth;
        float floatforisstarfire;
        float floatforisstarfire2;
        float floatIsStartHand;
        float TimeOutBlueZone;
        int CounterRecorderLose = 1;
        int WoodCounter;
        /// <summary>
        /// "none" is the empty marker here, the same one BagWharHave uses for its two empty slots.
        /// </summary>
        string Bag = "none";
        string Helmet = "none";
        string WhatIsScope = "none";
        string MyRealyTeam = "";
        string NameFriendWantJoinWit;
        string IsKillBefo;
        string IsKnockoutBefore;
        string LastELIMINATED;

        #region MonoBehaviour CallBacks

        /// <summary>
        /// Runs for every copy of the player on every client, and bots skip all of it. Only the
        /// locally owned copy registers as LocalPlayerInstance, but every non-bot copy, remote ones
        /// included, is kept across scene loads and starts with its joystick and exit panel hidden.
        /// </summary>
        void Awake()
        {
            if (!Bot)
            {
                if (photonView.isMine)
                {
                    PlayerSettingScriptNow.LocalPlayerInstance = this.gameObject;

                }
                // #Critical
                // we flag as don't destroy on load so that instance survives level synchronization, thus giving a seamless experience when levels load.
                DontDestroyOnLoad(this.gameObject);
                
                // Start turns JoyStickTool back on only for the owner, so remote copies keep it
                // hidden.
                JoyStickTool.SetActive(false);
                ExitPanal.SetActive(false);
            }
        }

       
        /// <summary>
        /// The order of steps matters. camerawork must be fetched before the owner block calls
        /// TakeCamera, and the AirPlane reference must be taken before that object is deactivated.
        /// Shared lookups and tables come after the owner block and run for every non-bot copy.
        /// </summary>
        void Start()
        {           
            // Any copy whose name contains "testOK24Test" takes its PhotonView owner's nickname as
            // both its GameObject name and NameObject. This check comes before the Bot test, so it
            // applies to bots as well.
            if (this.gameObject.name.Contains("testOK24Test"))
            {
                this.gameObject.name = this.gameObject.GetComponent<PhotonView>().owner.NickName;               
                this.NameObject = this.gameObject.GetComponent<PhotonView>().owner.NickName;
                Debug.Log("*******I Changed Name Player******");
            }

            if (!Bot)
            {
                // These two timers start immediately, at 1 s and 4 s intervals, on every non-bot
                // copy, whether local or remote.
                InvokeRepeating("Every1SecTwo", 0.0f, 1f);
                InvokeRepeating("Every4SecTwo", 0.0f, 4f);
                camerawork = CubeCamera.GetComponent<CubeForCamera>();
                // All four friend-table slots start hidden.
                this.Player1_tableFriends.SetActive(false);
                this.Player2_tableFriends.SetActive(false);
                this.Player3_tableFriends.SetActive(false);
                this.Player4_tableFriends.SetActive(false);

                // If no active StaFx exists, FindObjectOfType returns null. This step only logs
                // that and Start carries on.
                Fxstar = FindObjectOfType(typeof(StaFx)) as StaFx;
                if (Fxstar == null)
                {
                    Debug.Log("Missing FXstart !!!!");
                }

                if (photonView.isMine)
                {
                    #region dont destory terrain
                    // A missing "Terrain"-tagged object leaves TerrainGrass null instead of
                    // failing.
                    GameObject terrainObject = GameObject.FindGameObjectWithTag("Terrain");
                    if (terrainObject != null)
                    {
                        this.TerrainGrass = terrainObject.GetComponent<Terrain>();
                    }
                    #endregion

                    // Only the presence of the "IWantJoinFriend" key sets the join-with-friend
                    // flag. Its stored value is kept as the friend's name.
                    if(PlayerPrefs.HasKey("IWantJoinFriend"))
                    {
                        IsWantJoinWithFrin = true;
                        NameFriendWantJoinWit = PlayerPrefs.GetString("IWantJoinFriend");
                    }

                    // A missing "ModeGame" key counts as "Squad". Any other value turns squad mode
                    // off and marks IHaveTeam true up front.
                    if (PlayerPrefs.GetString("ModeGame", "Squad") == "Squad")
                    {
                        IsModeSquad = true;
                    }
                    else
                    {
                        IsModeSquad = false;
                        IHaveTeam = true;
                    }

                    // First runs after 5 s, then every 2 s.
                    InvokeRepeating("CheckIfIFailDown", 5.0f, 2f);
                    countdown.text = "Waiting Players";
                    ArrowPlayer.SetActive(true);
                    // Requires an object tagged "StateControl". Without one, GetComponent is
                    // called on null, a NullReferenceException is thrown and the rest of Start
                    // does not run.
                    SCS = GameObject.FindGameObjectWithTag("StateControl").GetComponent<StateControlScript>();

                    RtArrawFire = ArrawFire.GetComponent<RectTransform>();
                    // The camera rig is activated before TakeCamera is called on its CubeForCamera
                    // component.
                    CubeCamera.SetActive(true);
                    camerawork.TakeCamera();
                    teamwhat = ManagGame.teamwhere;
                    SCS.IsStartCreateFaPlayer = true;
                    AnimPlayer = this.GetComponent<AnPlayer>();
                    // The team is sent only while TeamNumber still reports 0.
                    // PhotonTargets.AllBuffered makes Photon store the call, so clients that join
                    // later also apply it.
                    if (this.GetComponent<TeamNumber>().teamID == 0)
                    {
                        this.GetComponent<PhotonView>().RPC("SetTeamID", PhotonTargets.AllBuffered, teamwhat);
                        Debug.Log("my Team is : " + this.GetComponent<TeamNumber>().teamID);
                    }


                    isStartBloodFadeIn = false;
                    bloodFadeImage = BloodEffect.GetComponent<Image>();


                    Flyfadeinblood = BloodEffectFly.GetComponent<Image>();

                    ClotheActive = true;


                    this.CanvasWeaponsUI.SetActive(true);
                    this.CanvasWhatIHaveWeapons.SetActive(true);
                    CanvasTextsAndBloodEffect.SetActive(true);
                    this.MiniMap.SetActive(true);
                    Alive_Killedcheck = true;
                    this.Iscontrol = true;
                    NameObject = photonView.owner.NickName;

                    AliveText.text = "ALIVE  -";
                    KilledText.text = "KILLED  0";
                    // The match settings come from PlayerPrefs with these defaults: 60 s wait, 60
                    // s bot timer, 2 players, 0.4 damage and 1 health.
                    time = PlayerPrefs.GetInt("wait_time_to_start_game", 60);
                    TimeCreaBot = PlayerPrefs.GetFloat("timecreateBotFloat", 60.0f);
                    NumberPlayertoStartGame = PlayerPrefs.GetInt("count_players_to_start_game", 2);
                    damagee = PlayerPrefs.GetFloat("damageFloat", 0.4f);
                    Health = PlayerPrefs.GetFloat("healthFloat", 1f);
                    // GameObject.Find only locates active objects, so "AirPlane" must be active in
                    // the scene at this point. The reference is kept because the object cannot be
                    // found by name once it is deactivated.
                    AirPlane = GameObject.Find("AirPlane");
                    AirPlane.SetActive(false);
                    GunPoint.SetActive(false);
                    ScopeEffect6.SetActive(false);
                    ScopeEffect3.SetActive(false);
                    // Only the base joystick is shown. The weapon-specific joysticks, the scope UI
                    // and the prop buttons all start hidden.
                    JoyStickTool.SetActive(true);
                    Firejoystick.SetActive(false);
                    Axejoystick.SetActive(false);
                    Firejoystick2.SetActive(false);
                    Grendlejoystick.SetActive(false);
                    RPGjoystick.SetActive(false);
                    ScopeUI.SetActive(false);
                    PropUpButton.SetActive(false);
                    PropSquareButton.SetActive(false);
                    PropForwadrButton.SetActive(false);
                    // Every interval here starts at 0 s, and the repeat periods are 0.19, 1, 2, 2,
                    // 20 and 8 seconds in the order the calls are listed.
                    InvokeRepeating("Every0_3Sec", 0f, 0.19f);
                    InvokeRepeating("Every1Sec", 0f, 1f);
                    InvokeRepeating("Every2Sec", 0f, 2f);
                    InvokeRepeating("Every4Sec", 0f, 2f);
                    InvokeRepeating("Every30Sec", 0f, 20f);
                    InvokeRepeating("Every8Sec", 0f, 8f);

                    // The GetComponent chain resolves to this object's own PhotonView. It sends
                    // the nickname, PlayerPrefs "PlayerCharacter" (default 19) and 1 to every
                    // current client. The call is not buffered, so Photon does not replay it to
                    // clients that join later.
                    this.GetComponent<PlayerSettingScriptNow>().GetComponent<PhotonView>().RPC("ChangeClothees", PhotonTargets.All, photonView.owner.NickName, PlayerPrefs.GetInt("PlayerCharacter", 19), 1);
                    Debug.Log("I Send To Player Me Clother");
                    this.Invoke("WhereUnderHouse",2f);
                    // Requires a camera tagged MainCamera with an AudioListener attached.
                    AudiLisMainCamera = Camera.main.GetComponent<AudioListener>();
                    bloodParticleSystem = BloodEffeftforme.GetComponent<ParticleSystem>();
                    bloodHandParticleSystem = BloodEffeftforHand.GetComponent<ParticleSystem>();
                    if (PhotonNetwork.isMasterClient)
                    {
                        FaIntPlay = UnityEngine.Random.Range(1, 5);
                        MoFaIntPlaStart = true;
                        Debug.Log("i'm Master *****************");
                    }
                    else
                    {
                        FaIntPlay = UnityEngine.Random.Range(22, 32);
                        MoFaIntPlaStart = true;
                    }

                    this.transform.localRotation = Quaternion.Euler(0, 180, 0);
                    // The HUD counters show the current RPG, grenade and medicine counts. Each
                    // icon is shown only when its count is positive, and BulletRPG is hidden when
                    // the RPG count is not positive.
                    RPGCounterText.text = RPGCounter + "";
                    GrendleCounterText.text = GrendleCounter + "";
                    MedicineCountText.text = MedicineCount + "";
                    if (RPGCounter > 0)
                    {
                        this.ImageRPG.SetActive(true);

                    }
                    else
                    {
                        BulletRPG.SetActive(false);
                    }
                    if (GrendleCounter > 0)
                    {
                        this.ImageGrendle.SetActive(true);

                    }
                    if (MedicineCount > 0)
                    {
                        this.ImageMedice.SetActive(true);

                    }


                    // These flags are set only on the owner's own WeaponLinker and
                    // SoundFiresLinker, so remote copies keep their serialized values.
                    base.GetComponent<WeaponLinker>().Iwantdontlistenmyfootbase = true;
                    base.GetComponent<SoundFiresLinker>().IwantdontlistenmyFires = true;
                    // StartFindTeam is delayed 3 s, so it runs after the mode, friend and team
                    // fields above have been set.
                    InvokeRepeating("CounteringTime", 0f, 1f);
                    Invoke("StartFindTeam", 3.0f);

                }

                // Runs only when this client is the master client and this is its own player, so
                // remote copies on the master and all copies on other clients never start this
                // timer.
                if (PhotonNetwork.isMasterClient && photonView.isMine)
                {
                    InvokeRepeating("CheckStartCount", 0f, 1f);
                }
                // These lookups run on every non-bot copy, remote included. A missing manager is
                // only logged and its field stays null.
                fxManeger = FindObjectOfType(typeof(FxMandid)) as FxMandid;
                if (fxManeger == null)
                {
                    Debug.Log("Missing FX Shoot Sound Maneger !!!!");
                }
                bullitFX = FindObjectOfType(typeof(BullitFX)) as BullitFX;
                if (bullitFX == null)
                {
                    Debug.Log("Missing BullitFX !!!!");
                }
                fxMaBlueMap = FindObjectOfType(typeof(FxActiveBlueMap)) as FxActiveBlueMap;
                if (fxMaBlueMap == null)
                {
                    Debug.Log("Missing FxActiveBlueMap !!!!");
                }
                GameObject namesObject = GameObject.FindGameObjectWithTag("NamePlayers");
                if (namesObject != null)
                {
                    this.NamesPlayers = namesObject.GetComponent<NameScript>().FetchNames;
                }
                else
                {
                    IsNamesFaPlayer = false;
                }
                // Everything from here on replaces values serialized in the Inspector and is
                // rebuilt independently for each non-bot copy.
                ArabicChar = new string[] { "ا", "ب", "ت", "ث", "ج", "ح", "خ", "د", "ذ", "ر", "ز", "س", "ش", "ص", "ض", "ط", "ظ", "ع", "غ", "ف", "ق", "ك", "ل", "م", "ن", "ه", "و", "ي", "ء" };

                IsweaponinMenu = new bool[2];
                WeaponNowList = new string[] { "M16A4", "AKM", "SCAR", "TOMMY GUN", "M416", "UMP9", "MICRO UZI", "P92", "UMP5", "AWP", "M24", "MINIGUN", "S1897", "S686", "S12K" };
                OtheritemList = new string[] { "Scope3", "Scope6", "Bag1", "Bag2", "Bag3", "Helmet1", "Helmet2", "Helmet3", "Wood" };
                WeaponUmmo = new string[] { "12Gauge", "7.62mm", "9mm", "5.56mm", "45ACP" };
                WeaponUmmoCount = new int[5];
                // Each of the 15 weapons appears in exactly one caliber list (3 + 4 + 4 + 3 + 1 =
                // 15). The lists follow WeaponUmmo's order; for example, AKM is in Guns762mm,
                // which matches WeaponUmmo[1], "7.62mm".
                Guns12Gauge = new string[] { "S1897", "S686", "S12K" };
                Guns762mm = new string[] { "AKM", "AWP", "M24", "MINIGUN" };
                Guns9mm = new string[] { "UMP9", "MICRO UZI", "P92", "UMP5" };
                Guns556mm = new string[] { "SCAR", "M416", "M16A4" };
                Guns45ACP = new string[] { "TOMMY GUN" };
                Weapon5BulletList = new string[] { "--", "--", "--", "--", "--", "--", "--", "P92", "--", "AWP", "M24", "--", "S1897", "S686", "S12K" };
                // Both arrays start as zeroes, one entry per WeaponNowList index.
                Gun_Bullets = new int[15];
                Gshdh_Bullets = new int[15];
                // Two bag slots, both starting empty.
                BagWharHave = new string[] { "none", "none" };
                animator = this.gameObject.GetComponent<Animator>();
                WUIT = WeaponsUI.GetComponent<WeaponUITest>();

                Invoke("CheckSenQuality", 2);
                Destroy(GameObject.Find("CanvasBackgroundsLoading"));

                // Requires an object tagged "Sun" with a ChangeSun component. Every non-bot copy
                // calls GameStart on it.
                GameObject.FindWithTag("Sun").GetComponent<ChangeSun>().GameStart();

                // Axe runs 1 s later, through DoAxe.
                Invoke("DoAxe", 1);
            }

        }

        /// <summary>
        /// Gives Invoke, which schedules methods by name, an entry point for the delayed Axe call
        /// from Start.
        /// </summary>
        void DoAxe()
        {
            Axe();
        }
        #endregion

        /// <summary>
        /// PUN calls this on the observed component: the owner writes and every other client reads.
        /// Each field is sent as a bool flag, optionally followed by a string, and the reader must
        /// consume them in that exact order. For example, with CanSendTag false and CanSendName
        /// true, the stream carries false, true, "Name", and the reader skips the tag and applies
        /// only the name.
        /// </summary>
        public void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
        {
            if (stream.isWriting)
            {
                stream.SendNext(CanSendTag);
                if (CanSendTag)
                {
                    stream.SendNext(gameObject.tag);
                }
                stream.SendNext(CanSendName);
                if (CanSendName)
                {
                    stream.SendNext(NameObject);
                }
            }
            else
            {
                // Each flag that was read decides whether a string follows it, which keeps the
                // reader in step with the writer's conditional writes.
                if ((bool)stream.ReceiveNext())
                {
                    string tagReceived = (string)stream.ReceiveNext();
                    // A null or empty tag leaves the current tag in place. Unity throws when a tag
                    // is assigned that is not defined in the project's tag list.
                    if (!string.IsNullOrEmpty(tagReceived))
                    {
                        gameObject.tag = tagReceived;
                    }
                }
                if ((bool)stream.ReceiveNext())
                {
                    string nameReceived = (string)stream.ReceiveNext();
                    // A null or empty name is ignored. Otherwise NameObject and the GameObject
                    // name are both updated, so they stay equal on receiving clients.
                    if (!string.IsNullOrEmpty(nameReceived))
                    {
                        NameObject = nameReceived;
                        gameObject.name = nameReceived;
                    }
                }
            }
        }
    }
}

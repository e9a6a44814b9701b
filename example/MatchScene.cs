/*
 * Builds a playable match scene in code for a Unity game networked through Photon. It connects and
 * joins a room, creates the tagged and named objects the game looks up, the flying plane, a bot
 * and the players, then runs the partial hooks for loot, fights, props and controls. Connecting
 * and joining come first because the bot spawn branches on isMasterClient and each player's
 * PhotonView takes its owner's ID. Players are built inactive, with their known fields set from
 * the PlayerParts and Buttons tables and explicit assignments. Wire then fills every public field
 * still null with a blank child or a component, and only after that is each player activated.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using vec.royale;

namespace Example
{
    // The match scene as Unity would load it: the local player (master client) and a second player in the room,
    // the scene objects the game finds by tag or name, and every inspector reference wired.
    public partial class MatchScene
    {
        /// <summary>
        /// Default room name, used only when PlayerPrefs holds no "IwantJoinCustumRoom" string.
        /// </summary>
        public const string Room = "Royale 1";
        /// <summary>
        /// Me is the local player. Other is whichever other player was built last, so when
        /// otherName is given, the player it adds replaces any friend found in the room.
        /// </summary>
        public PlayerSettingScriptNow Me;
        public PlayerSettingScriptNow Other;
        public GameObject AirPlane;
        public StateControlScript State;
        public Camera MainCamera;
        public GameObject BlueZone;
        public GameObject UnderHouse;
        public FixedTouchField PlaneTouchField;
        /// <summary>
        /// The bot's TakeAI: from a network scene object on the master client, otherwise from a
        /// local copy of the prefab.
        /// </summary>
        public TakeAI Bot;

        // GameObject fields of the player that the game reads a component from.
        static readonly Dictionary<string, Type[]> PlayerParts = new Dictionary<string, Type[]>
        {
            { "CubeCamera", new[] { typeof(CubeForCamera) } },
            { "GunPoint", new[] { typeof(Image) } },
            { "HEALTHbar", new[] { typeof(Image) } },
            { "ChickenimageBloodNages", new[] { typeof(Image) } },
            { "SpeeedButton", new[] { typeof(Image), typeof(Outline) } },
            { "CircleMedicie", new[] { typeof(Image) } },
            { "CircleMedicieFriend", new[] { typeof(Image) } },
            { "CircleMedicieHelpFromFriend", new[] { typeof(Image) } },
            { "BloodEffect", new[] { typeof(Image) } },
            { "BloodEffectFly", new[] { typeof(Image) } },
            { "ArrawFire", new[] { typeof(Image) } },
            { "BloodEffeftforme", new[] { typeof(ParticleSystem) } },
            { "BloodEffeftforHand", new[] { typeof(ParticleSystem) } },
            { "WeaponsUI", new[] { typeof(Image), typeof(WeaponUITest) } },
            { "LineForGrendle", new[] { typeof(Linegrandletarget) } },
            { "WoodEffetcPick", new[] { typeof(EffectPickScript) } },
        };

        // The on-screen controls: JoystickSett's button and the player's GameObject field that is the same object.
        static readonly string[,] Buttons =
        {
            { "FireButton", "Firejoystick" }, { "FireButton2", "Firejoystick2" }, { "AxeButton", "Axejoystick" },
            { "RPGButton", "RPGjoystick" }, { "GrendButton", "Grendlejoystick" }, { "HandButton", "HandButton1" },
            { "Hand2Button", "HandButton2" }, { "JumpButton", "JumpPlayerinEarthButton1" },
        };

        /// <summary>
        /// Passing a non-null otherName means this overload always adds a second player.
        /// </summary>
        public static MatchScene Build()
        {
            return Build("Player1", "Player2");
        }

        public static MatchScene Build(string myName, string otherName)
        {
            MatchScene scene = new MatchScene();
            // Written before any game component exists, so the components added below read 10
            // rather than a value left from an earlier run.
            PlayerPrefs.SetInt("wait_time_to_start_game", 10);
            PhotonServer.Connect(myName);
            PhotonServer.JoinOrCreateRoom(PlayerPrefs.GetString("IwantJoinCustumRoom", Room));
            PhotonNetwork.player.SetTeam(PunTeams.Team.blue);

            new GameObject("GameManager").AddComponent<ManagGame>();
            // Created only when absent, so a second Build in the same loaded scene does not
            // duplicate it, while GameManager and the others below are created on every call.
            if (GameObject.Find("CanvasBackgroundsLoading") == null)
            {
                new GameObject("CanvasBackgroundsLoading");
            }
            new GameObject("Gedar");
            new GameObject("CharFakeFake");
            Tagged("FakePlayers", "FaPla");
            // The ground is needed before anything stands on it, since players, bot and bot spawn
            // all sit at y 0.
            Ground();

            // The MainCamera tag makes this the camera Camera.main returns.
            GameObject cameraObject = Tagged("Main Camera", "MainCamera");
            scene.MainCamera = cameraObject.AddComponent<Camera>();
            cameraObject.AddComponent<AudioListener>();
            cameraObject.AddComponent<PerLayerCulling>();

            scene.State = Tagged("StateControl", "StateControl").AddComponent<StateControlScript>();
            // BigMap is set before Wire runs, so Wire leaves it alone and fills only the
            // StateControlScript fields still empty.
            scene.State.BigMap = PropsScene.Placeholder("BigMap", scene.State.gameObject);
            Wire(scene.State, scene.State.gameObject);
            LinePlaneSc line = Tagged("LinePlane", "LinePlane").AddComponent<LinePlaneSc>();
            line.Line = PropsScene.Placeholder("Line", line.gameObject);
            ActiveFaMap fakeMap = Tagged("FakeMap", "FakeMap").AddComponent<ActiveFaMap>();
            fakeMap.FakeMap = PropsScene.Placeholder("FakeMap", fakeMap.gameObject);
            Tagged("Sun", "Sun").AddComponent<ChangeSun>();
            Tagged("Terrain", "Terrain").AddComponent<Terrain>();
            Tagged("NamePlayers", "NamePlayers").AddComponent<NameScript>().FetchNames =
                new[] { "Falcon", "Zaid", "Nova", "Rami", "Ghost", "Lina", "Omar", "Storm", "Sara", "Viper" };
            scene.UnderHouse = Tagged("UnderHouseTemp", "UnderWaterTemp");
            Tagged("BoxsItem", "BoxsItem").AddComponent<BoxxItemScript>();

            GameObject map = new GameObject("Map");
            // BlueZone sits at the map origin with a 3000 by 2000 by 3000 trigger, covering x -500
            // to 2500 and z 5500 to 8500. The spawns near x 1700, z 7300 therefore start inside
            // it, while the plane's start at x 3000 is outside.
            map.transform.position = new Vector3(1000, 0, 7000);
            scene.BlueZone = Tagged("BlueZone", "BlueZone");
            scene.BlueZone.transform.SetParent(map.transform);
            scene.BlueZone.transform.localPosition = Vector3.zero;
            BoxCollider zone = scene.BlueZone.AddComponent<BoxCollider>();
            zone.isTrigger = true;
            zone.size = new Vector3(3000, 2000, 3000);
            scene.BlueZone.AddComponent<ManaBlue>();

            // Each of these gets a PhotonView, so the scripts on them have a view to send through.
            Networked("FxMandid").AddComponent<FxMandid>();
            Networked("StaFx").AddComponent<StaFx>();
            Networked("FxActiveBlueMap").AddComponent<FxActiveBlueMap>();
            new GameObject("BullitFX").AddComponent<BullitFX>();
            scene.AirPlane = Plane(scene);
            GameObject botPrefab = BotPrefab();
            // Registered before the master-client branch below, which spawns by the prefab's name
            // "PlayerNotReal".
            PhotonServer.RegisterPrefab(botPrefab);
            // In a friend's room the friend is the master client: the bot comes from its spawn.
            scene.Bot = (PhotonNetwork.isMasterClient ? PhotonNetwork.InstantiateSceneObject("PlayerNotReal", new Vector3(1720, 0, 7300), Quaternion.identity, 0, null)
                : UnityEngine.Object.Instantiate(botPrefab, new Vector3(1720, 0, 7300), Quaternion.identity)).GetComponent<TakeAI>();

            // Me spawns at x 1700, other players at x 1710 and the bot at x 1720, all on the same
            // line at z 7300.
            scene.Me = Player(PhotonNetwork.player, new Vector3(1700, 0, 7300));
            // Each player already in the room is built at the same spot, and Other keeps only the
            // last one.
            foreach (PhotonPlayer friend in PhotonNetwork.otherPlayers)
            {
                scene.Other = Player(friend, new Vector3(1710, 0, 7300));
            }
            // With a null otherName, only players already in the room are built.
            if (otherName != null)
            {
                PhotonPlayer other = PhotonServer.AddPlayer(otherName);
                other.SetTeam(PunTeams.Team.red);
                scene.Other = Player(other, new Vector3(1710, 0, 7300));
            }
            // Set after Player has already run Wire on Me, so this prefab replaces any value Wire
            // put there.
            scene.Me.PlayerNotReal = botPrefab;
            // Each hook without an implementing part is a call that does nothing, per C# partial
            // method rules, so the order here matters only for hooks that exist.
            AddItems(scene);
            AddFights(scene);
            AddProps(scene);
            AddControls(scene);
            return scene;
        }

        // What each area of the game adds to the scene (its loot, fighters, props and controls), in the files beside this one.
        static partial void AddItems(MatchScene scene);
        static partial void AddFights(MatchScene scene);
        static partial void AddProps(MatchScene scene);
        static partial void AddControls(MatchScene scene);

        /// <summary>
        /// Unity throws when the tag is not defined in the project's tag list, so every tag used
        /// here must exist there.
        /// </summary>
        static GameObject Tagged(string name, string tag)
        {
            GameObject go = new GameObject(name);
            go.tag = tag;
            return go;
        }

        static GameObject Networked(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<PhotonView>();
            return go;
        }

        /// <summary>
        /// The box is 10 high and centered at y -5, so its top face is at y 0.
        /// </summary>
        static void Ground()
        {
            GameObject ground = new GameObject("Ground");
            ground.transform.position = new Vector3(1000, -5, 7000);
            ground.AddComponent<BoxCollider>().size = new Vector3(20000, 10, 20000);
        }

        // The plane flies from x 3000 toward x 0 high over the map; PlaneAni and joySetplane turn its camera rig.
        static GameObject Plane(MatchScene scene)
        {
            GameObject plane = new GameObject("AirPlane");
            // Starts 700 up and rotated -90 degrees about y, so its forward axis points toward
            // decreasing x.
            plane.transform.position = new Vector3(3000, 700, 7300);
            plane.transform.rotation = Quaternion.Euler(0, -90, 0);
            GameObject rig = new GameObject("PlaneCameraRig");
            rig.transform.SetParent(plane.transform);
            rig.transform.localPosition = Vector3.zero;
            GameObject planeCamera = new GameObject("PlaneCamera");
            planeCamera.transform.SetParent(rig.transform);
            planeCamera.AddComponent<Camera>();
            // The rig script and the movement script share the one PlaneCamera object.
            rig.AddComponent<CameraWorkAirPlane>().CameraPlane = planeCamera;
            plane.AddComponent<MoveAirPlaneScr>().CameraPlane = planeCamera;
            plane.AddComponent<PlaneAni>().cube = rig;
            GameObject touch = new GameObject("PlaneTouchField");
            touch.transform.SetParent(plane.transform);
            // The same touch field is kept on the scene and handed to joySetplane.
            scene.PlaneTouchField = touch.AddComponent<FixedTouchField>();
            plane.AddComponent<joySetplane>().TouchField = scene.PlaneTouchField;
            return plane;
        }

        // A player as the game spawns it ("testOK24Test" renamed to its owner's nick name in Start).
        static PlayerSettingScriptNow Player(PhotonPlayer owner, Vector3 at)
        {
            // Built inactive, so the Awake and OnEnable of every component added below wait for
            // SetActive(true), after the fields are filled.
            GameObject player = new GameObject("testOK24Test(Clone)");
            player.SetActive(false);
            player.transform.position = at;
            // The view's owner is the given player, which ties this object to that player for
            // Photon.
            player.AddComponent<PhotonView>().ownerId = owner.ID;
            CharacterController controller = player.AddComponent<CharacterController>();
            // Controller and box share a center 2.3 above the feet.
            controller.center = new Vector3(0, 2.3f, 0);
            player.AddComponent<BoxCollider>().center = new Vector3(0, 2.3f, 0);
            player.AddComponent<Animator>();
            PlayerSettingScriptNow me = player.AddComponent<PlayerSettingScriptNow>();
            AnPlayer moves = player.AddComponent<AnPlayer>();
            JoystickSett controls = player.AddComponent<JoystickSett>();
            player.AddComponent<TeamNumber>();
            WeaponLinker linker = player.AddComponent<WeaponLinker>();
            player.AddComponent<SoundFiresLinker>();
            ChangeClothesAndOther clothes = player.AddComponent<ChangeClothesAndOther>();
            Wire(player.AddComponent<ChangeWeaponHand>(), player);

            // Each key names both the child object and a public field on PlayerSettingScriptNow.
            // GetField returns null for a missing name, and the SetValue call then throws, so
            // every key must match a field.
            foreach (KeyValuePair<string, Type[]> part in PlayerParts)
            {
                GameObject blank = Blank(part.Key, player);
                foreach (Type type in part.Value)
                {
                    blank.AddComponent(type);
                }
                typeof(PlayerSettingScriptNow).GetField(part.Key).SetValue(me, blank);
            }
            me.JoyStickTool = Blank("JoyStickTool", player);
            // Column 1 names both the child and the PlayerSettingScriptNow field, and column 0
            // names the JoystickSett field that gets its FixedButton. For example, row 0 makes
            // child Firejoystick and puts its FixedButton into FireButton.
            for (int i = 0; i < Buttons.GetLength(0); i++)
            {
                GameObject button = Blank(Buttons[i, 1], me.JoyStickTool);
                typeof(PlayerSettingScriptNow).GetField(Buttons[i, 1]).SetValue(me, button);
                typeof(JoystickSett).GetField(Buttons[i, 0]).SetValue(controls, button.AddComponent<FixedButton>());
            }
            // The move joystick and touch field sit under JoyStickTool with the buttons.
            controls.MoveJoystick = Blank("MoveJoystick", me.JoyStickTool).AddComponent<FixedJoystick>();
            controls.TouchField = Blank("TouchField", me.JoyStickTool).AddComponent<FixedTouchField>();
            me.CubeCamera.transform.localPosition = new Vector3(1.2f, 2.5f, -0.7f);
            moves.cube = me.CubeCamera;
            moves.controller = controller;
            clothes.Charchercontrolplayer = controller;
            clothes.BoxPlayer = player.GetComponent<BoxCollider>();
            clothes.SoundsManager = Blank("SoundsManager", player);
            // SoundsSrcipt is wired against its own SoundsManager object, so its blanks become
            // children there.
            Wire(clothes.SoundsManager.AddComponent<SoundsSrcipt>(), clothes.SoundsManager);
            linker.Sounds = clothes.SoundsManager;
            me.ManWithParashot = Parachutist();
            Blood(player);
            // Wire runs after every explicit assignment, so it fills only what is still null and
            // overwrites none of the above.
            Wire(me, player);
            Wire(moves, player);
            Wire(clothes, player);
            Wire(me.CubeCamera.GetComponent<CubeForCamera>(), me.CubeCamera);
            me.JumpButton.SetActive(false);
            // Glider is not assigned explicitly here, so this line relies on Wire having filled
            // it.
            me.Glider.SetActive(false);
            // Activating now runs the deferred Awake and OnEnable calls with every reference set.
            player.SetActive(true);
            return me;
        }

        // The bot as PhotonNetwork.InstantiateSceneObject spawns it.
        static GameObject BotPrefab()
        {
            // The object's name must stay "PlayerNotReal", the name the scene-object spawn asks
            // for.
            GameObject bot = Tagged("PlayerNotReal", "BotAI");
            bot.SetActive(false);
            bot.AddComponent<PhotonView>();
            bot.AddComponent<BoxCollider>().size = new Vector3(1, 4.6f, 1);
            bot.AddComponent<Animator>();
            bot.AddComponent<TakeAI>();
            bot.AddComponent<TeamNumber>();
            Wire(bot.AddComponent<PlayerManagerAI>(), bot);
            Blood(bot);
            bot.SetActive(true);
            // The value from Host.Prefab is what Build registers and spawns.
            return Host.Prefab(bot);
        }

        // Blood puff and damage number shown on a hit target.
        static void Blood(GameObject target)
        {
            EfBlood blood = target.AddComponent<EfBlood>();
            blood.Blood = Blank("Blood", target);
            blood.Blood.AddComponent<ParticleSystem>();
            // Five fixed damage values for EfBlood.
            blood.Damagenub = new[] { 12, 18, 25, 31, 40 };
            GameObject number = new GameObject("DamageNumber");
            DamageNumberSc label = number.AddComponent<DamageNumberSc>();
            label.Textttt = Blank("Textttt", number);
            label.Te = label.Textttt.AddComponent<Text>();
            // The damage label is handed over through Host.Prefab rather than left as a scene
            // object.
            blood.DamageNumber = Host.Prefab(number);
        }

        static GameObject Parachutist()
        {
            GameObject man = new GameObject("ManWithParashot");
            man.AddComponent<Animator>();
            man.AddComponent<ContParas>();
            return Host.Prefab(man);
        }

        // A blank child standing for art or UI the scene would hold (missing art).
        public static GameObject Blank(string name, GameObject parent)
        {
            GameObject blank = new GameObject(name);
            // With a null parent the blank stays a root object at its creation position.
            if (parent != null)
            {
                blank.transform.SetParent(parent.transform);
                blank.transform.localPosition = Vector3.zero;
            }
            return blank;
        }

        // Fills every inspector reference the scene left empty: a blank object, or one holding the component asked for.
        public static void Wire(Component script, GameObject holder)
        {
            // A null holder puts the new blanks under the script's own object.
            GameObject parent = holder != null ? holder : script.gameObject;
            // Walks from the concrete type up through its base types and stops at the first type
            // defined in UnityEngine's assembly, so Unity's own fields are never touched.
            // DeclaredOnly keeps each field to the one type that declares it.
            for (Type type = script.GetType(); type != null && type.Assembly != typeof(GameObject).Assembly; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    // Value-type fields are never null and are skipped, as is any reference
                    // already set.
                    if (field.GetValue(script) == null)
                    {
                        object value = Part(field.Name, field.FieldType, parent);
                        // A null from Part, for example for a string or a Collider field, leaves
                        // the field empty.
                        if (value != null)
                        {
                            field.SetValue(script, value);
                        }
                    }
                }
            }
        }

        static object Part(string name, Type type, GameObject parent)
        {
            if (type == typeof(GameObject))
            {
                return Blank(name, parent);
            }
            if (type == typeof(Transform))
            {
                return Blank(name, parent).transform;
            }
            // Abstract types and every Collider type are excluded, and they fall through to the
            // checks below.
            if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !typeof(Collider).IsAssignableFrom(type))
            {
                return Blank(name, parent).AddComponent(type);
            }
            if (type == typeof(AudioClip))
            {
                // One second of mono audio: 44100 samples at 44100 Hz, not streamed.
                return AudioClip.Create(name, 44100, 1, 44100, false);
            }
            if (type.IsArray && (type.GetElementType() == typeof(GameObject) || typeof(Component).IsAssignableFrom(type.GetElementType())))
            {
                // Arrays get 30 elements, each built by Part and named by appending the index. For
                // example, a field named Guns gets Guns0 to Guns29.
                Array parts = Array.CreateInstance(type.GetElementType(), 30);
                for (int i = 0; i < parts.Length; i++)
                {
                    parts.SetValue(Part(name + i, type.GetElementType(), parent), i);
                }
                return parts;
            }
            // Any other field type gets null, so Wire leaves it unset.
            return null;
        }
    }
}

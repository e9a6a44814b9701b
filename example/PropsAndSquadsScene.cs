/*
 * Extends MatchScene with a breakable prop yard, building covers, squad labels, door panels and
 * bots, and runs PlayProps, the scenario that uses them. AddProps fills the fields and wires each
 * player's prefab and UI references. Prop, Cover and Label make the objects it hands out, while
 * Rocket and Slasher are built later, during play. PlayProps advances Host time in 0.05 s ticks
 * and reads the outcomes through small helpers: Wood and Friends read the HUD, Built and LastBuilt
 * find covers by the name of their first piece, and Swing counts "I Shooted : " lines in Host.Log
 * to know when its swings have landed.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using vec.royale;

namespace Example
{
    // What the props, building, doors, squads and bots add to the match scene: a prop yard west of the players (two
    // trees, a crate, a house wall, a door), the wooden cover prefabs the player builds, the teammate label and arrow prefabs,
    // the wood pick effect and door panel of each player, and the bot's outfits and weapon hidden until it picks them.
    public partial class MatchScene
    {
        // The yard's props stand in a row along x at z 7297; a player at the same x and z 7300 faces each one (yaw 180).
        public static readonly Vector3 Yard = new Vector3(1655, 0, 7300);
        /// <summary>
        /// Set by AddProps. Unity's == makes these read as null once the prop is destroyed, and
        /// PlayProps uses that to print "felled" or "broken".
        /// </summary>
        public DamageTree Tree;
        public DamProp Crate;
        public DamMasPropTw HouseWall;
        public DoorScript Door;

        /// <summary>
        /// Fills the fields above and wires both players. Every Expotion and Expotion2 gets an
        /// inactive placeholder child, so the prop scripts hold a real object rather than an empty
        /// reference.
        /// </summary>
        static partial void AddProps(MatchScene scene)
        {
            // Tree1 stands 15 west of Yard.x at z 7297, so StandBefore puts the player at (1640,
            // y, 7300) facing it.
            scene.Tree = Prop("Tree1", new Vector3(1640, 0, 7297), new Vector3(1, 8, 1)).AddComponent<DamageTree>();
            scene.Tree.Expotion = PropsScene.Placeholder("Expotion", scene.Tree.gameObject);
            // With Prop's centring, the 2 x 4 x 2 crate box has its centre at y 1 and spans y -1
            // to 3.
            scene.Crate = Prop("Crate1", new Vector3(1650, 0, 7297), new Vector3(2, 4, 2)).AddComponent<DamProp>();
            scene.Crate.Expotion = PropsScene.Placeholder("Expotion", scene.Crate.gameObject);
            // Tree2 stands 7 behind the row and is kept in no field; PlayProps looks it up by name
            // after the rocket.
            DamageTree tree2 = Prop("Tree2", new Vector3(1645, 0, 7290), new Vector3(1, 8, 1)).AddComponent<DamageTree>();
            tree2.Expotion = PropsScene.Placeholder("Expotion", tree2.gameObject);

            // The house wall's master holds no collider. Its box is on the HouseWallPart1 child,
            // whose DamagePropTwo names the master.
            GameObject house = new GameObject("HouseWall1");
            house.transform.position = new Vector3(1660, 0, 7297);
            scene.HouseWall = house.AddComponent<DamMasPropTw>();
            scene.HouseWall.Expotion = PropsScene.Placeholder("Expotion", house);
            scene.HouseWall.Expotion2 = PropsScene.Placeholder("Expotion2", house);
            // The part gets the master's world position before SetParent, which keeps world
            // position, so the part ends up at local zero.
            GameObject part = Prop("HouseWallPart1", house.transform.position, new Vector3(4, 5, 0.5f));
            part.transform.SetParent(house.transform);
            part.AddComponent<DamagePropTwo>().Master = house;

            // The door's 4 x 4 x 4 trigger reaches 2 units each way from (1630, 0, 7320).
            // PlayProps steps onto that point to enter it and moves 10 along z to leave it.
            GameObject door = Tagged("Door1", "Door");
            door.transform.position = new Vector3(1630, 0, 7320);
            BoxCollider zone = door.AddComponent<BoxCollider>();
            zone.isTrigger = true;
            zone.size = new Vector3(4, 4, 4);
            Blank("DoorLeaf", door);
            scene.Door = door.AddComponent<DoorScript>();

            // PropUp is three 3 x 3 x 1 steps, each one unit higher, from 2 to 4 ahead of the
            // builder. PropSquare is four 5 x 4 thin walls 2.5 to each side, boxing the builder
            // in. PropForward is one 4 x 4 wall 2.5 ahead.
            GameObject propUp = Cover("PropUp", new[] { new Vector3(0, 0.5f, 2), new Vector3(0, 1.5f, 3), new Vector3(0, 2.5f, 4) }, new[] { new Vector3(3, 3, 1), new Vector3(3, 3, 1), new Vector3(3, 3, 1) });
            GameObject propSquare = Cover("PropSquare", new[] { new Vector3(0, 1, 2.5f), new Vector3(0, 1, -2.5f), new Vector3(2.5f, 1, 0), new Vector3(-2.5f, 1, 0) },
                new[] { new Vector3(5, 4, 0.3f), new Vector3(5, 4, 0.3f), new Vector3(0.3f, 4, 5), new Vector3(0.3f, 4, 5) });
            GameObject propForward = Cover("PropForward", new[] { new Vector3(0, 1, 2.5f) }, new[] { new Vector3(4, 4, 0.3f) });
            // Both prefabs put their Text on a child named Number. GetComponentInChildren finds it
            // because the root has no Text.
            GameObject label = Label("NumberFriendPlayer");
            label.AddComponent<TextWor>().NumberText = label.GetComponentInChildren<Text>();
            GameObject arrow = Label("ArrowFriends");
            arrow.AddComponent<ArrowFriendsSc>().NumberText = arrow.GetComponentInChildren<Text>();

            // Both players share the same cover, label and arrow prefabs; a missing second player
            // is skipped.
            foreach (PlayerSettingScriptNow player in new[] { scene.Me, scene.Other })
            {
                if (player == null)
                {
                    continue;
                }
                player.PropUP = propUp;
                player.PropSquare = propSquare;
                player.PropForward = propForward;
                player.NumberUIFriendObject = label;
                player.ArrowFriends = arrow;
                // The hand the axe and the fists swing from, at chest height.
                player.ShootByHandObject.transform.localPosition = new Vector3(0, 2, 0);
                player.WoodEffetcPick.GetComponent<EffectPickScript>().Effect = PropsScene.Placeholder("Effect", player.WoodEffetcPick);
                // The door panel is assembled on the player's DoorStateUI object with a text child
                // and an image child, then hidden. PlayProps checks whether it is shown again when
                // the player stands at the door.
                DoorStateUI panel = player.DoorStateUI.AddComponent<DoorStateUI>();
                panel.Player = player.gameObject;
                panel.ThisObject = player.DoorStateUI;
                panel.TextOpenDoor = Blank("TextOpenDoor", player.DoorStateUI);
                panel.TextOpenDoor.AddComponent<Text>();
                panel.ImageOpenDoor = Blank("ImageOpenDoor", player.DoorStateUI);
                panel.ImageOpenDoor.AddComponent<Image>();
                player.DoorStateUI.SetActive(false);
            }

            // The bot shows no outfit and no weapon until PlayerManagerAI picks them.
            foreach (GameObject bot in new[] { scene.Me.PlayerNotReal, scene.Bot.gameObject })
            {
                PlayerManagerAI ai = bot.GetComponent<PlayerManagerAI>();
                // Every entry of selectorArr is hidden. PlayProps later prints whether the chosen
                // entry, selectorArr[numClothe], became active.
                foreach (GameObject outfit in ai.selectorArr)
                {
                    outfit.SetActive(false);
                }
                ai.weaponAI.SetActive(false);
            }
        }

        // A prop with a solid box standing on the ground (reaching a little below it).
        static GameObject Prop(string name, Vector3 at, Vector3 size)
        {
            GameObject prop = new GameObject(name);
            prop.transform.position = at;
            BoxCollider box = prop.AddComponent<BoxCollider>();
            box.size = size;
            box.center = new Vector3(0, size.y / 2 - 1, 0);
            return prop;
        }

        // A wooden cover as CreateObject instantiates it: the master and its wall pieces (boxes around the builder's feet,
        // forward is the builder's forward), each piece a ChildWallScript.
        static GameObject Cover(string name, Vector3[] centers, Vector3[] sizes)
        {
            GameObject cover = new GameObject(name);
            cover.AddComponent<MasterWallScript>().Expotion = PropsScene.Placeholder("Expotion", cover);
            for (int i = 0; i < centers.Length; i++)
            {
                GameObject piece = Blank(name + "Piece" + (i + 1), cover);
                BoxCollider box = piece.AddComponent<BoxCollider>();
                box.center = centers[i];
                box.size = sizes[i];
                piece.AddComponent<ChildWallScript>().Master = cover;
            }
            // The finished object goes through Host.Prefab, and what that returns is what the
            // players receive.
            return Host.Prefab(cover);
        }

        // A number shown over a teammate (label or arrow).
        static GameObject Label(string name)
        {
            GameObject label = new GameObject(name);
            Blank("Number", label).AddComponent<Text>();
            return Host.Prefab(label);
        }

        // An RPG rocket in flight as FxMandid's FireRPG leaves it: it explodes on the first thing it hits after 0.25 s.
        public static ExplosionRocketRPG Rocket(Vector3 at, Vector3 velocity)
        {
            GameObject rocket = new GameObject("RocketRPG(Clone)");
            rocket.transform.position = at;
            rocket.AddComponent<MeshRenderer>();
            rocket.AddComponent<SphereCollider>().radius = 0.3f;
            Rigidbody body = rocket.AddComponent<Rigidbody>();
            body.useGravity = false;
            body.velocity = velocity;
            ExplosionRocketRPG missile = rocket.AddComponent<ExplosionRocketRPG>();
            missile.MissleEffect = rocket.AddComponent<AudioSource>();
            // The flight sound starts here because the rocket is created already in flight; the
            // explosion sound and effects are separate children.
            missile.MissleEffect.Play();
            missile.MissleExp = Blank("MissleExp", rocket).AddComponent<AudioSource>();
            missile.ExpEffetpar = PropsScene.Placeholder("ExpEffetpar", rocket);
            missile.FireEfeectRocket = Blank("FireEfeectRocket", rocket);
            return missile;
        }

        // A seed for the team draws of the two slashers of PlayProps.
        public const int SlasherSeed = 4;

        // A map-2 slasher bot: NavPathForMap2Slashers walking with its NavMeshAgent; FxDamage2 marks it as a target.
        public static GameObject Slasher(string name, Vector3 at)
        {
            // The bot gets a PhotonView, a 1 x 4 x 1 box, an Animator and a NavMeshAgent, which
            // the AI script holds as agentt. Its fire point sits 1.5 up and 0.6 ahead.
            GameObject bot = new GameObject(name);
            bot.transform.position = at;
            bot.AddComponent<PhotonView>();
            bot.AddComponent<BoxCollider>().size = new Vector3(1, 4, 1);
            bot.AddComponent<Animator>();
            bot.AddComponent<FxDamage2>();
            NavPathForMap2Slashers ai = bot.AddComponent<NavPathForMap2Slashers>();
            ai.agentt = bot.AddComponent<NavMeshAgent>();
            ai.ME = bot;
            // The AI's Tag field starts empty. The team check in PlayProps reads the object's
            // Unity tag, not this field.
            ai.Tag = "";
            ai.PointFireShoot = Blank("PointFireShoot", bot);
            ai.PointFireShoot.transform.localPosition = new Vector3(0, 1.5f, 0.6f);
            Wire(ai, bot);
            return bot;
        }

        // The props, building, doors, squads and bots of a match: in the lobby squads partly full, building with no wood,
        // the axe on a tree and each cover kind built; after landing the axe on a built wall and a crate, a door, the
        // master's bots, a rocket among the players, the bot and the props, a grenade beside the bot, and a map-2 slasher bot.
        public static void PlayProps()
        {
            // Stored before Build, so the value is already there when the scene is built.
            PlayerPrefs.SetFloat("timecreateBotFloat", 1f);
            MatchScene scene = Build();
            PlayerSettingScriptNow me = scene.Me;
            // Four empty objects tagged Squad1, which the printed line reports as Squad1 full.
            for (int i = 0; i < 4; i++)
            {
                new GameObject("Squad1Player" + i).tag = "Squad1";
            }
            Host.Step(0.05f);
            // MyTAG is sent to all targets with the second player's name and squad.
            scene.Other.photonView.RPC("MyTAG", PhotonTargets.All, "Player2", "Squad2");
            Console.WriteLine("lobby: Squad1 full (4 players), Player2 in Squad2; the bot's team " + scene.Bot.GetComponent<TeamNumber>().teamID);

            // Building is pressed here and again after the three covers are built. The first cover
            // is tried while the player has no wood.
            me.BuildingPressed();
            me.PropForwardCreate();
            // Gives the build attempt 1.1 s before the MasterWallScript objects are counted.
            Host.Run(1.1f, 0.05f);
            Console.WriteLine("building with no wood: covers built " + UnityEngine.Object.FindObjectsOfType<MasterWallScript>().Length + ", wood " + Wood(me));
            StandBefore(me, scene.Tree.transform);
            Swing(me, 4);
            Console.WriteLine("axe on the tree: wood " + Wood(me) + ", tree " + (scene.Tree == null ? "felled" : "stands"));
            // The label is looked up as a child of Player2 under its instantiated name, which
            // Unity gives a "(Clone)" suffix.
            Console.WriteLine("my squad " + me.tag + ", teammates listed: " + Friends(me) + ", label over Player2 \""
                + scene.Other.transform.Find("NumberFriendPlayer(Clone)").GetComponent<TextWor>().NumberText.text + "\"");
            PlayerManagerAI bot = scene.Bot.GetComponent<PlayerManagerAI>();
            // Shows whether the outfit picked by numClothe and the weapon were switched on after
            // AddProps hid them.
            Console.WriteLine("the bot shows outfit " + bot.numClothe + ": " + bot.selectorArr[bot.numClothe].activeSelf + ", weapon: " + bot.weaponAI.activeSelf);
            string[] kinds = { "PropUp", "PropSquare", "PropForward" };
            Action[] buttons = { me.PropUPCreate, me.PropSquareCreate, me.PropForwardCreate };
            // Each cover is built at its own spot, at x 1620, 1610 and 1600 with z 7300. Wood is
            // read before the button and again 2.1 s after it.
            for (int i = 0; i < kinds.Length; i++)
            {
                me.transform.position = new Vector3(1620 - 10 * i, 0, 7300);
                Host.Step(0.05f);
                int wood = Wood(me);
                buttons[i]();
                Host.Run(2.1f, 0.05f);
                Console.WriteLine("built " + kinds[i] + ": wood " + wood + " -> " + Wood(me) + ", " + Built(kinds[i]));
            }
            me.BuildingPressed();

            Console.WriteLine("boarding and landing ...");
            bool jumped = false;
            // Uses the same landing test as PlayMatch with a 300 s cap, then runs 2.1 s more.
            for (int second = 0; second < 300 && !(jumped && !me.IjumpedAndImInAir); second++)
            {
                Host.Run(1f, 0.05f);
                jumped = jumped || me.IjumpedAndImInAir;
            }
            Host.Run(2.1f, 0.05f);
            Console.WriteLine("landed at " + me.transform.position + ", wood " + Wood(me));

            me.Axe();
            Host.Step(0.05f);
            // Standing at the master's position and rotation puts the wall piece 2.5 ahead, as
            // when it was built.
            GameObject wall = LastBuilt("PropForward");
            // The name is saved now because a destroyed wall can no longer give it.
            string wallName = wall.name;
            me.transform.position = wall.transform.position;
            me.transform.rotation = wall.transform.rotation;
            Swing(me, 3);
            Console.WriteLine("axe on the built wall " + wallName + ": wood " + Wood(me) + ", wall " + (wall == null ? "broken" : "stands"));
            StandBefore(me, scene.Crate.transform);
            Swing(me, 3);
            Console.WriteLine("axe on the crate: " + (scene.Crate == null ? "broken" : "stands"));

            // The player steps inside the door's trigger and presses. Moving 10 along z leaves the
            // 2-unit half-width, and returning enters again, so the panel text is read fresh
            // before the second press.
            me.transform.position = scene.Door.transform.position;
            Host.Run(0.2f, 0.05f);
            Console.WriteLine("at the door: panel shown " + me.DoorStateUI.activeSelf + " \"" + me.DoorStateText.text + "\"");
            me.DoorStateUI.GetComponent<DoorStateUI>().ButtonDoorPressed();
            Console.WriteLine("pressed: door open " + scene.Door.GetStateDoor() + ", yaw " + scene.Door.transform.eulerAngles.y.ToString("0") + ", panel shown " + me.DoorStateUI.activeSelf);
            me.transform.position = scene.Door.transform.position + new Vector3(0, 0, 10);
            Host.Run(0.2f, 0.05f);
            me.transform.position = scene.Door.transform.position;
            Host.Run(0.2f, 0.05f);
            Console.WriteLine("back at the door: \"" + me.DoorStateText.text + "\"");
            me.DoorStateUI.GetComponent<DoorStateUI>().ButtonDoorPressed();
            Console.WriteLine("pressed: door open " + scene.Door.GetStateDoor() + ", yaw " + scene.Door.transform.eulerAngles.y.ToString("0"));

            // Waits up to 130 s until at least two objects tagged BotAI exist.
            for (int second = 0; second < 130 && GameObject.FindGameObjectsWithTag("BotAI").Length < 2; second++)
            {
                Host.Run(1f, 0.05f);
            }
            foreach (GameObject spawned in GameObject.FindGameObjectsWithTag("BotAI"))
            {
                Console.WriteLine("bot " + spawned.name + " at " + spawned.transform.position + ", team " + spawned.GetComponent<TeamNumber>().teamID);
            }

            // This puts me at (1655, 0, 7303), Player2 4 units west of that and the bot 5 east at
            // z 7302. The rocket starts 12 above (1655, 7299).
            me.transform.position = Yard + new Vector3(0, 0, 3);
            scene.Other.transform.position = Yard + new Vector3(-4, 0, 3);
            scene.Bot.transform.position = Yard + new Vector3(5, 0, 2);
            Host.Step(0.05f);
            // Health is read before the rocket, so the printed change is only the blast's.
            float health = me.Health;
            Rocket(Yard + new Vector3(0, 12, -1), new Vector3(0, -30, 0));
            Host.Run(2f, 0.05f);
            Console.WriteLine("rocket in the yard: my health " + health.ToString("0.00") + " -> " + me.Health.ToString("0.00") + ", bot health " + scene.Bot.Health.ToString("0.00")
                + ", house wall " + (scene.HouseWall == null ? "broken" : "stands") + ", tree 2 " + (GameObject.Find("Tree2") == null ? "felled" : "stands"));

            // The grenade lands 6 south of the bot. Its crate is 8 east of it, its wall 12 north
            // and its far crate 30 east.
            PropsScene grenade = PropsScene.Build(scene.Bot.transform.position + new Vector3(0, 0, -6));
            grenade.Grenade.WhenExplo(1f);
            Host.Run(2f, 0.05f);
            Console.WriteLine("grenade beside the bot: bot " + (scene.Bot == null ? "dead" : "health " + scene.Bot.Health.ToString("0.00")) + ", crate " + (grenade.Crate == null ? "broken" : "stands")
                + ", wall " + (grenade.Wall == null ? "broken" : "stands") + ", the crate 30 away " + (grenade.FarCrate == null ? "broken" : "stands"));

            // Seeding fixes the start of UnityEngine.Random's sequence before the team draws.
            UnityEngine.Random.InitState(SlasherSeed);
            NavPathForMap2Slashers slasher, enemy;
            do // the other parts still draw from the shared source, so the pair is built again while both drew one team
            {
                slasher = Slasher("Slasher", new Vector3(-215, 0, 0)).GetComponent<NavPathForMap2Slashers>();
                enemy = Slasher("Slasher2", new Vector3(-214, 0, 115)).GetComponent<NavPathForMap2Slashers>();
                // The 3.5 s lets each slasher draw its team and take its tag before the two are
                // compared.
                Host.Run(3.5f, 0.05f);
                if (slasher.tag == enemy.tag)
                {
                    GameObject.Destroy(slasher.gameObject);
                    GameObject.Destroy(enemy.gameObject);
                }
            } while (slasher.tag == enemy.tag);
            Host.Run(1.5f, 0.05f);
            Console.WriteLine("slasher bots in " + slasher.tag + " and " + enemy.tag + ", at their teams' spawns " + slasher.transform.position + " " + enemy.transform.position);
            for (int second = 0; second < 120 && !Host.Log.Contains("I dead :("); second++)
            {
                float[] before = { slasher.Health, enemy.Health };
                Host.Run(1f, 0.05f);
                if (before[0] != slasher.Health || before[1] != enemy.Health)
                {
                    Console.WriteLine("[" + second + " s] slasher health " + slasher.Health.ToString("0.0") + ", Slasher2 health " + enemy.Health.ToString("0.0"));
                }
            }
            Console.WriteLine("slasher bot at " + slasher.transform.position + ", shots " + Host.Log.FindAll(l => l.StartsWith("Iam AI And i Shoot")).Count
                + ", " + (Host.Log.Contains("I dead :(") ? "I dead :(" : "no slasher dead"));
        }

        static void StandBefore(PlayerSettingScriptNow player, Transform prop)
        {
            // Puts the player 3 units north of the prop at the prop's x, keeping its height, and
            // turns it to yaw 180 so it faces south at the prop. For Tree1 that is (1640, y,
            // 7300).
            player.transform.position = new Vector3(prop.position.x, player.transform.position.y, prop.position.z + 3);
            player.transform.rotation = Quaternion.Euler(0, 180, 0);
            Host.Run(0.1f, 0.05f);
        }

        // Holds the axe button for a number of swings (one when pressed, then one a second), then lets the HUD catch up.
        static void Swing(PlayerSettingScriptNow player, int swings)
        {
            // The first 1.1 s lets any earlier swing and its log line finish before counting
            // starts.
            Host.Run(1.1f, 0.05f);
            // The target count is the "I Shooted : " lines already logged plus one per swing.
            int hits = Host.Log.FindAll(line => line.StartsWith("I Shooted : ")).Count + swings;
            Host.PointerDown(player.Axejoystick, new Vector2(1700, 300));
            // Stops when the target is reached or after swings x 1.1 s, which is 4.4 s (88 ticks)
            // for four swings, so a miss cannot hold the button forever.
            for (float t = 0; t < swings * 1.1f && Host.Log.FindAll(line => line.StartsWith("I Shooted : ")).Count < hits; t += 0.05f)
            {
                Host.Step(0.05f);
            }
            Host.PointerUp(player.Axejoystick, new Vector2(1700, 300));
            Host.Run(2.1f, 0.05f);
        }

        static int Wood(PlayerSettingScriptNow player)
        {
            // An empty counter reads as 0; any other non-numeric text makes int.Parse throw.
            return int.Parse(player.CounterWood1.text == "" ? "0" : player.CounterWood1.text);
        }

        static string Friends(PlayerSettingScriptNow player)
        {
            string names = "";
            // Rows 1 to 4 pair with PlayersFriends by index. The names of shown rows are joined
            // with commas, and the result is an empty string when no row is shown.
            GameObject[] rows = { player.Player1_tableFriends, player.Player2_tableFriends, player.Player3_tableFriends, player.Player4_tableFriends };
            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i].activeSelf)
                {
                    names += (names == "" ? "" : ", ") + player.PlayersFriends[i].text;
                }
            }
            return names;
        }

        static string Built(string kind)
        {
            GameObject cover = LastBuilt(kind);
            // Returns "nothing" when no cover of that kind exists; otherwise it returns the
            // cover's name, position and yaw.
            return cover == null ? "nothing" : cover.name + " at " + cover.transform.position + " yaw " + cover.transform.eulerAngles.y.ToString("0");
        }

        static GameObject LastBuilt(string kind)
        {
            // A cover is of a kind when it has the child kind + "Piece1" made by Cover. When
            // several match, the last one FindObjectsOfType returns wins.
            GameObject found = null;
            foreach (MasterWallScript cover in UnityEngine.Object.FindObjectsOfType<MasterWallScript>())
            {
                if (cover.transform.Find(kind + "Piece1") != null)
                {
                    found = cover.gameObject;
                }
            }
            return found;
        }
    }
}

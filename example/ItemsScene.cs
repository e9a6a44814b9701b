/*
 * Creates the loot prefabs and item objects for the match scene and plays a looting and fighting
 * run. AddItems makes one tagged trigger prefab per LootPrefabs row and sets each on the matching
 * field of every present player by reflection. It also gives each player the pick-up row, tracer
 * and grenade prefabs, then arms the player. After that it gives FxMandid its rocket prefab and
 * places the hidden ground loot and two boxes under the "BoxsItem" object. PlayItems waits for the
 * landing, then uses local helpers that move the player onto items, hold on-screen buttons and put
 * targets in front of the camera. After each action it prints ammo, health, UI text or camera
 * values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using vec.royale;

namespace Example
{
    // Items: the loot prefabs the pick-up and spawn code instantiates, the pick-up row and the box panel, the tracer,
    // grenade and rocket, the models a player shows (guns in hand and on the back, bag, helmet, muzzle fire), and the
    // ground loot and boxes south of the landing spot that show once the player has landed.
    public partial class MatchScene
    {
        // The player's loot prefab fields and the tag the pick-up code compares for each.
        static readonly string[,] LootPrefabs =
        {
            { "SpawnM16A4", "M16A4" }, { "SpawnAKM", "AKM" }, { "SpawnScar", "SCAR" }, { "SpawnTOONY_GUN", "TOMMY GUN" },
            { "SpawnM416", "M416" }, { "SpawnUMP9", "UMP9" }, { "SpawnMICRO_UZI", "MICRO UZI" }, { "SpawnP92", "P92" },
            { "SpawnUMP5", "UMP5" }, { "SpawnAWP", "AWP" }, { "SpawnM24", "M24" }, { "SpawnMINIGUN", "MINIGUN" },
            { "SpawnS1897", "S1897" }, { "SpawnS686", "S686" }, { "SpawnS12K", "S12K" }, { "SpawnRPG", "RPG" },
            { "SpawnGrendle", "Grenade" }, { "SpawnRPG_Bullet", "RPGGrenade" }, { "acp45", "45ACP" }, { "mm5_56", "5.56mm" },
            { "mm9", "9mm" }, { "mm12gauge", "12Gauge" }, { "mm7_62", "7.62mm" }, { "Bag1", "Bag1" }, { "Bag2", "Bag2" },
            { "Bag3", "Bag3" }, { "Helmet1", "Helmet1" }, { "Helmet2", "Helmet2" }, { "Helmet3", "Helmet3" },
            { "Scope3", "Scope3" }, { "Scope6", "Scope6" }, { "Medice", "Medicine" }, { "Wood", "Wood" },
        };

        // The ground loot in a row (x from 620, 5 m apart, z 7280): "<tag>_A", a second ammo pack "<tag>_B".
        static readonly string[] GroundLoot = { "M416", "5.56mm", "5.56mm", "Medicine", "Scope6", "Grenade", "RPG", "RPGGrenade", "Bag2", "Helmet1", "Wood" };

        static partial void AddItems(MatchScene scene)
        {
            // Keyed by tag (column 1). All 33 tags in LootPrefabs differ, so each row gets its own
            // prefab; a repeated tag would replace the earlier one.
            Dictionary<string, GameObject> loot = new Dictionary<string, GameObject>();
            for (int i = 0; i < LootPrefabs.GetLength(0); i++)
            {
                loot[LootPrefabs[i, 1]] = ItemPrefab(LootPrefabs[i, 1]);
            }

            // The pick-up row: its button calls TakeWeapon with the item's tag and name.
            GameObject row = new GameObject("WeaponUI");
            row.AddComponent<Image>();
            // The row's Image is its background, and the text sits on a child.
            row.AddComponent<WeaponUITest>().WeaponNameText = Blank("WeaponNameText", row).AddComponent<Text>();
            Host.Prefab(row);

            GameObject tracer = new GameObject("BulletLinePower");
            tracer.AddComponent<bullttScript>();
            Host.Prefab(tracer);

            GameObject grenade = new GameObject("GrendleIbject");
            grenade.AddComponent<MeshRenderer>();
            grenade.AddComponent<Rigidbody>();
            GrendleScropt blast = grenade.AddComponent<GrendleScropt>();
            blast.expoo = grenade.AddComponent<AudioSource>();
            blast.ExpoEffect = PropsScene.Placeholder("ExpoEffect", grenade);
            Host.Prefab(grenade);

            foreach (PlayerSettingScriptNow player in new[] { scene.Me, scene.Other })
            {
                if (player == null)
                {
                    continue;
                }
                for (int i = 0; i < LootPrefabs.GetLength(0); i++)
                {
                    // The field named in column 0 must be a public field of
                    // PlayerSettingScriptNow; GetField returns null otherwise, and SetValue would
                    // then throw. Both players get the same prefab objects.
                    typeof(PlayerSettingScriptNow).GetField(LootPrefabs[i, 0]).SetValue(player, loot[LootPrefabs[i, 1]]);
                }
                player.WeapinUIInstat = row;
                player.bulletLinePoowerPrefab = tracer;
                player.GrendleIbject = grenade;
                // Arm runs after the player's prefab fields are set, and it touches each player's
                // panels, aim points and models.
                Arm(player);
            }

            // FxMandid's rocket: it explodes on the first thing it hits 0.25 s after launch.
            GameObject rocket = new GameObject("RocketRPG");
            rocket.AddComponent<MeshRenderer>();
            rocket.AddComponent<SphereCollider>().radius = 0.3f;
            rocket.AddComponent<Rigidbody>().useGravity = false;
            ExplosionRocketRPG missile = rocket.AddComponent<ExplosionRocketRPG>();
            missile.MissleEffect = Blank("MissleEffect", rocket).AddComponent<AudioSource>();
            missile.MissleExp = Blank("MissleExp", rocket).AddComponent<AudioSource>();
            missile.ExpEffetpar = PropsScene.Placeholder("ExpEffetpar", rocket);
            missile.FireEfeectRocket = Blank("FireEfeectRocket", rocket);
            // FindObjectOfType returns null when no FxMandid exists, and the assignment would then
            // throw.
            UnityEngine.Object.FindObjectOfType<FxMandid>().RocketRPG = Host.Prefab(rocket);

            // Ground loot and boxes under BoxsItem, hidden until EnableItems shows them after landing.
            Transform ground = GameObject.FindGameObjectWithTag("BoxsItem").transform;
            for (int i = 0; i < GroundLoot.Length; i++)
            {
                GameObject item = UnityEngine.Object.Instantiate(loot[GroundLoot[i]]);
                // An entry gets "_B" only when the entry before it has the same tag. For example,
                // i = 1 and i = 2 are both "5.56mm", giving "5.56mm_A" at x 625 and "5.56mm_B" at
                // x 630; "M416_A" is at x 620 and "Wood_A" at x 670.
                item.name = GroundLoot[i] + (i > 0 && GroundLoot[i - 1] == GroundLoot[i] ? "_B" : "_A");
                item.transform.SetParent(ground);
                // Each item stands 0.75 m up, so its 1.5 m trigger reaches the ground.
                item.transform.position = new Vector3(620 + 5 * i, 0.75f, 7280);
                item.SetActive(false);
            }
            // The boxes sit 15 m south of the loot row, at z 7265, with the weapon box at x 620
            // and the ammo box at x 635.
            Box("WeaponBox1", "WeaponBox", new Vector3(620, 0, 7265), ground);
            Box("AmmoBox1", "AmmoBox", new Vector3(635, 0, 7265), ground);
        }

        // Lands, then loots and fights as a player does: picks up a gun and its ammo, shoots a bot and a crate, reloads,
        // throws a grenade, fires a rocket, drinks medicine, opens a weapon box and an ammo box and zooms the scope.
        public static void PlayItems()
        {
            Host.Reset();
            PlayerPrefs.DeleteAll();
            MatchScene scene = Build();
            PlayerSettingScriptNow me = scene.Me;
            Transform ground = GameObject.FindGameObjectWithTag("BoxsItem").transform;
            // Every button press and release in the run uses this one screen point.
            Vector2 finger = new Vector2(1700, 300);

            void RunUntil(Func<bool> done, float maxSeconds)
            {
                for (float t = 0; t < maxSeconds && !done(); t += 0.05f)
                {
                    Host.Step(0.05f);
                }
            }
            void InSight(Transform target, float distance)
            {
                Transform eye = Camera.main.transform;
                // Unlike the fight targets, the target is not lowered; it sits exactly distance
                // metres along the camera's view.
                target.position = eye.position + eye.forward * distance;
            }
            void Hold(GameObject button, float seconds)
            {
                // The button is held for the given time, and 0.1 s more runs after the release.
                Host.PointerDown(button, finger);
                Host.Run(seconds, 0.05f);
                Host.PointerUp(button, finger);
                Host.Run(0.1f, 0.05f);
            }
            // Walks off the row of loot, then onto the item or box.
            void WalkTo(Vector3 at)
            {
                // 8 m is outside both an item's 1.5 m trigger and a box's 3 m trigger. Each call
                // therefore leaves whatever the player stands in and then enters the target's
                // trigger fresh.
                me.transform.position = new Vector3(at.x, me.transform.position.y, at.z + 8);
                Host.Step(0.05f);
                me.transform.position = new Vector3(at.x, me.transform.position.y, at.z);
                Host.Step(0.05f);
            }
            // Walks onto the item and taps its pick-up row.
            void Take(string item)
            {
                WalkTo(ground.Find(item).position);
                // The pick-up row is found by name: the item's tag plus "UI", such as "M416UI" for
                // "M416_A".
                GameObject row = GameObject.Find(ground.Find(item).tag + "UI");
                Console.WriteLine("walked over " + item + ": pick-up row \"" + row.GetComponent<WeaponUITest>().WeaponNameText.text + "\"");
                row.GetComponent<WeaponUITest>().ButtonWeaponPressed();
                Host.Run(0.3f, 0.05f);
                // A destroyed row compares equal to null, so true means the tap removed it.
                Console.WriteLine("tapped it: row gone " + (row == null));
            }
            // Drags the look area upward until the camera looks level (it looks down after landing).
            void LookLevel()
            {
                GameObject look = me.GetComponent<JoystickSett>().TouchField.gameObject;
                CubeForCamera rig = me.CubeCamera.GetComponent<CubeForCamera>();
                Vector2 at = new Vector2(1200, 500);
                Host.PointerDown(look, at);
                // Each drag moves the finger 1 px up. It stops once the camera cube's height is at
                // most 0.1, or after 200 drags.
                for (int i = 0; i < 200 && rig.height > 0.1f; i++)
                {
                    at += new Vector2(0, 1);
                    Host.Drag(look, at);
                    Host.Step(0.05f);
                }
                Host.PointerUp(look, at);
                Host.Run(0.5f, 0.05f);
                Console.WriteLine("dragged the look area up: camera height " + rig.height.ToString("0.0"));
            }
            string Ammo()
            {
                // Index 4 is the slot this run checks for the M416 in WeaponInMenu1, WeaponsBag
                // and WeaponsHand.
                return "magazine " + me.Gshdh_Bullets[4] + ", reserve " + me.Gun_Bullets[4];
            }
            DamProp Crate(string name)
            {
                GameObject crate = new GameObject(name);
                crate.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
                DamProp prop = crate.AddComponent<DamProp>();
                prop.Expotion = PropsScene.Placeholder("Expotion", crate);
                return prop;
            }
            string Loot(Vector3 near)
            {
                string found = "";
                foreach (GameObject item in UnityEngine.Object.FindObjectsOfType<GameObject>())
                {
                    // Only loot with no parent within 8 m is listed. The ground loot hangs under
                    // "BoxsItem", so only items opened out of a box appear.
                    if (item.GetComponent<LightItem>() != null && item.transform.parent == null && Vector3.Distance(item.transform.position, near) < 8)
                    {
                        found += " " + item.tag + " (" + item.name + ")";
                    }
                }
                return found;
            }

            RunUntil(() => me.IjumpedAndImInAir, 200);
            // Landing means IjumpedAndImInAir has first turned true and then false again. The
            // ground loot is checked 2.5 s later.
            RunUntil(() => !me.IjumpedAndImInAir, 200);
            Console.WriteLine("landed at " + me.transform.position);
            Host.Run(2.5f, 0.05f);
            Console.WriteLine("ground loot shown: " + ground.Find("M416_A").gameObject.activeSelf);

            Take("M416_A");
            Console.WriteLine("slot 1: " + me.BagWharHave[0] + ", its icon shown " + me.WeaponInMenu1[4].activeSelf + ", on the back " + me.GetComponent<ChangeWeaponHand>().WeaponsBag[4].activeSelf);
            Take("5.56mm_A");
            Console.WriteLine("ammo counted and the gun loaded: " + Ammo());
            Take("5.56mm_B");
            Console.WriteLine("second pack: " + Ammo());
            me.ButtonMenuPressed1();
            Console.WriteLine("slot 1 button: M416 in hand " + me.GetComponent<ChangeWeaponHand>().WeaponsHand[4].activeSelf + ", fire button shown " + me.Firejoystick.activeSelf);

            LookLevel();
            InSight(scene.Bot.transform, 15);
            Hold(me.Firejoystick, 2.2f);
            Console.WriteLine("fired at the bot: " + Ammo() + " | bot health " + scene.Bot.Health.ToString("0.0") + " | \"" + me.TextElitmedKnockDown.text + "\"");
            // The crate is created at the origin and one step runs before it is moved into sight.
            DamProp crate = Crate("Crate");
            Host.Step(0.05f);
            InSight(crate.transform, 10);
            Hold(me.Firejoystick, 0.4f);
            Host.Run(1.1f, 0.05f);
            Console.WriteLine("fired at a crate: " + Ammo() + " | crate broken " + (crate == null));
            me.GetComponent<JoystickSett>().FireButton.Pressed = true;
            // The fire button stays pressed until the animator's Reload flag turns on, or for up
            // to 10 s.
            RunUntil(() => me.GetComponent<Animator>().GetBool("Reload"), 10);
            me.GetComponent<JoystickSett>().FireButton.Pressed = false;
            Console.WriteLine("magazine emptied: reloading from the reserve, " + Ammo());
            Host.Run(3.5f, 0.05f);
            me.ChrosingButton();
            me.GetComponent<JoystickSett>().FireButton.Pressed = true;
            Host.Run(1f, 0.05f);
            Console.WriteLine("firing crouched: muzzle fire shown to the room " + me.FireFX.activeSelf + ", " + Ammo());
            // Firing continues crouched until the magazine reads 0. The second ChrosingButton call
            // below ends the crouch.
            RunUntil(() => me.Gshdh_Bullets[4] == 0, 10);
            Host.Run(1f, 0.05f);
            me.GetComponent<JoystickSett>().FireButton.Pressed = false;
            Host.Run(0.1f, 0.05f);
            Console.WriteLine("no ammo left: the trigger clicks, " + Ammo() + ", muzzle fire shown " + me.FireFX.activeSelf);
            me.ChrosingButton();

            Take("Grenade_A");
            me.GrendChoose();
            DamProp target = Crate("GrenadeTarget");
            // The target is 44 m ahead along the player's facing, the distance the print below
            // refers to.
            target.transform.position = me.transform.position + me.transform.forward * 44;
            Host.PointerDown(me.Grendlejoystick, finger);
            Host.Run(3f, 0.05f);
            Console.WriteLine("holding the grenade: countdown " + me.countdown.text + ", aim line shown " + me.LineForGrendle.activeSelf);
            Host.PointerUp(me.Grendlejoystick, finger);
            Host.Run(0.6f, 0.05f);
            // The thrown grenade is found by its instance name, the prefab name plus "(Clone)".
            GameObject grenade = GameObject.Find("GrendleIbject(Clone)");
            Console.WriteLine("grenade thrown from " + grenade.transform.position + ", grenades left " + me.GrendleCounterText.text);
            RunUntil(() => grenade.GetComponent<GrendleScropt>().ExpoEffect.activeSelf, 3);
            // It waits up to 3 s for the explosion effect to turn on, then reports whether the
            // crate's Expotion object is active.
            Console.WriteLine("grenade exploded at " + grenade.transform.position + ": crate 44 m ahead broken " + target.Expotion.activeSelf);

            Take("RPG_A");
            Take("RPGGrenade_A");
            me.ButtonMisslePressed();
            DamProp far = Crate("RocketTarget");
            Host.Step(0.05f);
            InSight(far.transform, 45);
            // The rocket button is pressed and released one 0.01 s step apart. The flight then
            // runs 0.6 s in 0.01 s steps before the result is read.
            Host.PointerDown(me.RPGjoystick, finger);
            Host.Step(0.01f);
            Host.PointerUp(me.RPGjoystick, finger);
            Host.Step(0.01f);
            ExplosionRocketRPG rocket = GameObject.Find("RocketRPG(Clone)").GetComponent<ExplosionRocketRPG>();
            Host.Run(0.6f, 0.01f);
            Console.WriteLine("rocket fired (" + me.RPGCounterText.text + " left): exploded " + rocket.IExplotioned + " at " + rocket.transform.position + ", crate 45 m ahead broken " + far.Expotion.activeSelf);
            me.ButtonMisslePressed();

            Take("Medicine_A");
            // Health is set to 0.4 before drinking, so the two prints show the change from that
            // value.
            me.Health = 0.4f;
            Console.WriteLine("hurt: health " + me.Health.ToString("0.00") + ", medicine " + me.MedicineCountText.text);
            me.ButtonMedicinePressed();
            Host.Run(2f, 0.05f);
            Console.WriteLine("drinking: " + me.TextCountHealing.text + " s left, health " + me.Health.ToString("0.00"));
            Host.Run(2.1f, 0.05f);
            Console.WriteLine("drank medicine: health " + me.Health.ToString("0.00") + " (+0.5; outside the zone it bleeds 0.03 every 2 s), medicine left \"" + me.MedicineCountText.text + "\"");
            // The medicine button is pressed again after the last medicine is used up.
            me.ButtonMedicinePressed();
            Host.Run(1f, 0.05f);
            Console.WriteLine("medicine button with none left: no drinking, countdown shown " + me.CountHealing.activeSelf);

            // For each box, the player walks on and the panel's text is printed. The box button is
            // pressed and the loot it drops within 8 m is listed. The player then walks off and
            // back on, and the print shows whether the panel opens again.
            foreach (string name in new[] { "WeaponBox1", "AmmoBox1" })
            {
                Transform box = ground.Find(name);
                WalkTo(box.position);
                Console.WriteLine("walked to " + name + ": panel \"" + me.WeaponBoxUIText.text + " / " + me.WeaponBoxUITextType.text + "\"");
                me.WeaponBoxUI.GetComponent<WeaponBoxUI>().ButtonBoxPressed();
                Console.WriteLine("opened " + name + ", loot:" + Loot(box.position));
                WalkTo(box.position);
                Console.WriteLine("walked back to " + name + ": panel shown " + me.WeaponBoxUI.activeSelf);
            }

            Take("Scope6_A");
            me.ButtonMenuPressed1();
            float fov = Camera.main.fieldOfView;
            // Scope is called twice; the first print shows the field of view before and after, the
            // second after the repeat.
            me.Scope();
            Console.WriteLine("scope: field of view " + fov + " -> " + Camera.main.fieldOfView);
            me.Scope();
            Console.WriteLine("scope again: field of view " + Camera.main.fieldOfView);
            me.GrendChoose();
            Host.PointerDown(me.Grendlejoystick, finger);
            // The grenade is held 5.2 s, well beyond the 3 s hold of the first throw, before the
            // finger is lifted.
            Host.Run(5.2f, 0.05f);
            Host.PointerUp(me.Grendlejoystick, finger);
            Console.WriteLine("last grenade held past its fuse: thrown by itself " + (GameObject.Find("GrendleIbject(Clone)") != null)
                + ", grenades left \"" + me.GrendleCounterText.text + "\", icon shown " + me.ImageGrendle.activeSelf + ", it went off in the hand: health " + me.Health.ToString("0.00"));
        }

        // Where the player's muzzle and grenade throw are, the panels it fills, and its models hidden until shown.
        static void Arm(PlayerSettingScriptNow player)
        {
            // canvesWeapon moves under CanvasWeaponsUI and gets a RectTransform.
            player.canvesWeapon.transform.SetParent(player.CanvasWeaponsUI.transform);
            player.canvesWeapon.AddComponent<RectTransform>();
            // Leaving a box destroys the object named after its tag + "UI": the panel is not named "WeaponBoxUI".
            player.WeaponBoxUI.name = "BoxPanel";
            player.WeaponBoxUI.AddComponent<WeaponBoxUI>();
            player.WeaponBoxUI.SetActive(false);
            player.WeaponUIImage.SetActive(false);
            player.AmmoUIImage.SetActive(false);
            player.ImageRPG.SetActive(false);
            player.ImageGrendle.SetActive(false);
            player.ImageMedice.SetActive(false);
            // A GameObject can hold only one Graphic, so the Image is added only when none is
            // present.
            if (player.Firejoystick.GetComponent<Image>() == null)
            {
                player.Firejoystick.AddComponent<Image>();
            }

            // The muzzle point is 2.9 m up and 0.9 m forward. The grenade's release point drops
            // with the stance: 3.2 m standing, 2.2 m crouched and 1 m prone.
            player.FireLoca.transform.localPosition = new Vector3(0.3f, 2.9f, 0.9f);
            player.GrandLoca_Standing.transform.localPosition = new Vector3(0.3f, 3.2f, 0.6f);
            player.GrandLoca_Chrosing.transform.localPosition = new Vector3(0.3f, 2.2f, 0.6f);
            player.GrandLoca_Prono.transform.localPosition = new Vector3(0.3f, 1f, 1f);
            Linegrandletarget line = player.LineForGrendle.GetComponent<Linegrandletarget>();
            // The aim line reads the same three stance points the player uses.
            line.StandingPoint = player.GrandLoca_Standing.transform;
            line.ChrosingPoint = player.GrandLoca_Chrosing.transform;
            line.PronoPoint = player.GrandLoca_Prono.transform;
            player.LineForGrendle.SetActive(false);

            ChangeWeaponHand hands = player.GetComponent<ChangeWeaponHand>();
            foreach (GameObject model in hands.WeaponsHand)
            {
                model.SetActive(false);
            }
            foreach (GameObject model in hands.WeaponsBag)
            {
                model.SetActive(false);
            }
            // Each array holds three placeholders under the player, one per bag or helmet model.
            player.BagModels = new[] { PropsScene.Placeholder("Bag1Model", player.gameObject), PropsScene.Placeholder("Bag2Model", player.gameObject), PropsScene.Placeholder("Bag3Model", player.gameObject) };
            player.HelmetModels = new[] { PropsScene.Placeholder("Helmet1Model", player.gameObject), PropsScene.Placeholder("Helmet2Model", player.gameObject), PropsScene.Placeholder("Helmet3Model", player.gameObject) };
            player.FireFX.AddComponent<AudioSource>();
            player.FireFX.SetActive(false);
        }

        // A loot item as the spawn code instantiates it: tagged for the pick-up code, a trigger to walk into, a light.
        static GameObject ItemPrefab(string tag)
        {
            // The object is named after its tag and tagged with it. Its 1.5 m cube trigger is what
            // the player walks into.
            GameObject item = Tagged(tag, tag);
            BoxCollider zone = item.AddComponent<BoxCollider>();
            zone.isTrigger = true;
            zone.size = new Vector3(1.5f, 1.5f, 1.5f);
            item.AddComponent<LightItem>().LightObject = PropsScene.Placeholder("Light", item);
            return Host.Prefab(item);
        }

        static void Box(string name, string tag, Vector3 at, Transform parent)
        {
            GameObject box = Tagged(name, tag);
            box.transform.SetParent(parent);
            box.transform.position = at;
            // The box's trigger is centred 1 m up and measures 3 by 2 by 3 m. The box stays hidden
            // like the ground loot.
            BoxCollider zone = box.AddComponent<BoxCollider>();
            zone.isTrigger = true;
            zone.center = new Vector3(0, 1, 0);
            zone.size = new Vector3(3, 2, 3);
            box.AddComponent<LightItem>().LightObject = PropsScene.Placeholder("Light", box);
            box.SetActive(false);
        }
    }
}

/*
 * Exercises picking up, holding, firing, reloading and throwing weapons, and the loot lying on the
 * ground, against a freshly built match scene for each test. The constructor resets the host and
 * the player preferences, builds the scene, caches the local player and its hand-switching
 * component, then runs 1.5 s so the scene's startup has run before any test acts. The helpers act
 * in place of UI actions: PickUp hands a copy of a loot prefab to the player, Hold presses a
 * button and releases it over simulated time, InSight moves a target onto the camera's forward
 * line, and WalkOver stands the player on a named ground item. Tests that need ground loot first
 * land through the flight flow in MatchStartTests.
 */
using System.Linq;
using Example;
using UnityEngine;
using vec.royale;
using Xunit;

namespace Tests
{
    // Weapons, shooting and items on the example's match scene, driven by the player's buttons and by walking over loot.
    public class ItemsTests
    {
        readonly MatchScene scene;
        readonly PlayerSettingScriptNow me;
        /// <summary>
        /// Its WeaponsHand and WeaponsBag arrays are indexed by the weapon numbers the tests rely
        /// on: 4 for the M416, 2 for the SCAR, and 15, 16 and 17 for the axe, grenade and RPG
        /// models.
        /// </summary>
        readonly ChangeWeaponHand hands;

        /// <summary>
        /// xUnit creates a new ItemsTests for each fact, so every test gets its own scene and its
        /// own cached player.
        /// </summary>
        public ItemsTests()
        {
            // The reset and DeleteAll come before Build, so no host state or preference left by
            // another test, such as a player count or wait time, changes how the scene starts.
            Host.Reset();
            PlayerPrefs.DeleteAll();
            scene = MatchScene.Build();
            me = scene.Me;
            hands = me.GetComponent<ChangeWeaponHand>();
            // The run is 30 steps of 0.05 s, which lets the scene's startup complete before the
            // test body.
            Host.Run(1.5f, 0.05f);
        }

        /// <summary>
        /// Waits andWait seconds after touching down. Callers pass 2.1 because ground items stay
        /// hidden for about two seconds after landing, as C6 checks.
        /// </summary>
        void Land(float andWait)
        {
            MatchStartTests.Land(scene);
            Host.Run(andWait, 0.05f);
        }

        // What the pick-up row's button does: the item (a copy of the loot prefab lying aside) goes to the player.
        void PickUp(GameObject prefab)
        {
            // Every copy is placed on the same fixed point. TakeWeapon receives only the prefab's
            // tag and the copy's name.
            GameObject item = UnityEngine.Object.Instantiate(prefab, new Vector3(1750, 0.75f, 7350), Quaternion.identity);
            // The log length makes the name differ from one pick-up to the next; for example, tag
            // M416 with 12 log lines gives "M416_12".
            item.name = prefab.tag + "_" + Host.Log.Count;
            me.TakeWeapon(prefab.tag, item.name);
        }

        // An M416 with a full magazine in slot 1, taken in hand.
        void ArmM416()
        {
            // The gun is taken first and its 5.56mm pack second, so the magazine starts full; B2
            // shows such a magazine holds 30.
            PickUp(me.SpawnM416);
            PickUp(me.mm5_56);
            Host.Run(0.3f, 0.05f);
            // Called after the 0.3 s run, this takes the slot 1 gun from the back into the hand.
            me.ButtonMenuPressed1();
        }

        /// <summary>
        /// Puts the target distance units straight ahead of the main camera, on its forward line,
        /// for example 15 units for the bot in B1.
        /// </summary>
        static void InSight(Transform target, float distance) => target.position = Camera.main.transform.position + Camera.main.transform.forward * distance;

        /// <summary>
        /// Presses at point zero and keeps the button down for seconds in dt steps. After the
        /// release it runs two more steps (0.1 s at the default dt), so the effects of the release
        /// can be asserted.
        /// </summary>
        static void Hold(GameObject button, float seconds, float dt = 0.05f)
        {
            Host.PointerDown(button, Vector2.zero);
            Host.Run(seconds, dt);
            Host.PointerUp(button, Vector2.zero);
            Host.Run(2 * dt, dt);
        }

        GameObject WalkOver(string groundItem)
        {
            // Finds the item by child name under the object tagged BoxsItem. This only works once
            // the ground items are active, hence the landing wait in the callers.
            GameObject item = GameObject.FindGameObjectWithTag("BoxsItem").transform.Find(groundItem).gameObject;
            // Moves onto the item's x and z but keeps the player's own height. The single step
            // that follows lets the scene react to the new position.
            me.transform.position = new Vector3(item.transform.position.x, me.transform.position.y, item.transform.position.z);
            Host.Step(0.05f);
            return item;
        }

        [Fact]
        public void B1_fire_button_shoots_the_bot_and_a_crate_and_spends_ammo()
        {
            ArmM416();
            InSight(scene.Bot.transform, 15);
            Hold(me.Firejoystick, 0.5f);
            // Half a second of held fire from a 30-round magazine leaves 25 to 28 rounds. The bot
            // loses 0.4 and ends at 0.6.
            Assert.InRange(me.Gshdh_Bullets[4], 25, 28);
            Assert.Equal(0.6f, scene.Bot.Health, 3);
            // A bare crate prop is made with a 2-unit box collider, so the shots aimed 10 units
            // ahead can hit it.
            DamProp crate = new GameObject("Crate").AddComponent<DamProp>();
            crate.gameObject.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
            crate.Expotion = PropsScene.Placeholder("Expotion", crate.gameObject);
            me.ChrosingButton();
            Host.Step(0.05f);
            InSight(crate.transform, 10);
            Hold(me.Firejoystick, 0.6f);
            // The prop's explosion and the fire effect show while fire is still held. After 1.1 s
            // more, both are gone.
            Assert.True(crate.Expotion.activeSelf && me.FireFX.activeSelf);
            Host.Run(1.1f, 0.05f);
            // Unity's overloaded equality makes a destroyed object compare equal to null, so crate
            // == null means the prop was destroyed.
            Assert.True(crate == null && !me.FireFX.activeSelf);
        }

        [Fact]
        public void B1_an_empty_gun_with_no_reserve_does_not_shoot()
        {
            PickUp(me.SpawnM416);
            me.ButtonMenuPressed1();
            // FireFX is switched on beforehand. The check below expects it to be off after fire is
            // held with no ammo picked up, with zero rounds spent and the bot still at full
            // health.
            me.FireFX.SetActive(true);
            InSight(scene.Bot.transform, 15);
            Hold(me.Firejoystick, 0.5f);
            Assert.True(me.Gshdh_Bullets[4] == 0 && scene.Bot.Health == 1f && !me.FireFX.activeSelf);
        }

        [Fact]
        public void B2_reload_fills_the_magazine_from_reserve()
        {
            ArmM416();
            PickUp(me.mm5_56);
            Host.Run(0.3f, 0.05f);
            // Setting the button flag directly, rather than using Hold, keeps fire going until the
            // animator's Reload flag appears, within 8 s at most.
            me.GetComponent<JoystickSett>().FireButton.Pressed = true;
            MatchStartTests.RunUntil(() => me.GetComponent<Animator>().GetBool("Reload"), 8);
            me.GetComponent<JoystickSett>().FireButton.Pressed = false;
            Host.Run(0.3f, 0.05f);
            // The second pick-up put 30 rounds in reserve. The reload moves all of them into the
            // emptied magazine, giving 30 and 0, and both HUD texts show the same numbers.
            Assert.Equal(new[] { 30, 0 }, new[] { me.Gshdh_Bullets[4], me.Gun_Bullets[4] });
            Assert.Equal(new[] { "30", "0" }, new[] { me.GshdhBullet1.text, me.GunBullet1.text });
            // Both slots' magazines half spent and a SCAR's reserve left from an earlier swap: new ammo only goes to the reserve.
            PickUp(me.SpawnAKM);
            // Indices 4 and 1 are the two slots' guns and index 2 is the reserve a SCAR left
            // behind. The magazines are set to 10, and the reserves to 20 at index 1 and 30 at
            // index 2.
            me.Gshdh_Bullets[4] = 10;
            me.Gshdh_Bullets[1] = 10;
            me.Gun_Bullets[1] = 20;
            me.Gun_Bullets[2] = 30;
            PickUp(me.mm5_56);
            Host.Run(0.3f, 0.05f);
            // The extra 5.56mm pack only raises index 4's reserve, from 0 to 30. Both magazines
            // stay at 10 and index 1's reserve stays at 20.
            Assert.Equal(new[] { 10, 30, 10, 20 }, new[] { me.Gshdh_Bullets[4], me.Gun_Bullets[4], me.Gshdh_Bullets[1], me.Gun_Bullets[1] });
        }

        [Fact]
        public void B3_auto_fire_shoots_when_the_crosshair_is_on_a_bot()
        {
            ArmM416();
            InSight(scene.Bot.transform, 15);
            // Auto fire is switched on while the bot is 15 units ahead on the crosshair line.
            me.AutoFireButton();
            Host.Step(0.05f);
            // A single step is enough for one round to be spent (30 to 29) and for the bot to fall
            // below 0.61. At the same time the manual fire button's FixedButton is disabled.
            Assert.True(scene.Bot.Health < 0.61f && me.Gshdh_Bullets[4] == 29 && !me.Firejoystick.GetComponent<FixedButton>().enabled);
            // The crosshair image is compared as Color32, so the check is exact: pure opaque red.
            Assert.Equal(new Color32(255, 0, 0, 255), (Color32)me.GunPoint.GetComponent<UnityEngine.UI.Image>().color);
        }

        [Fact]
        public void B4_slot_1_button_takes_the_gun_in_hand_and_puts_it_back()
        {
            PickUp(me.SpawnM416);
            // A gun that has just been picked up shows on the back first.
            Assert.True(hands.WeaponsBag[4].activeSelf);
            me.ButtonMenuPressed1();
            // One press moves the gun to the hand and shows the fire button. A second press puts
            // all three states back.
            Assert.Equal(new[] { true, true, false }, new[] { me.Firejoystick.activeSelf, hands.WeaponsHand[4].activeSelf, hands.WeaponsBag[4].activeSelf });
            me.ButtonMenuPressed1();
            Assert.Equal(new[] { false, false, true }, new[] { me.Firejoystick.activeSelf, hands.WeaponsHand[4].activeSelf, hands.WeaponsBag[4].activeSelf });
        }

        [Fact]
        public void B5_axe_grenade_and_rpg_modes_show_their_button_and_model()
        {
            // With nothing picked up, the axe is the default: its button and hand model 15 are
            // active from the start.
            Assert.True(me.Axejoystick.activeSelf && hands.WeaponsHand[15].activeSelf);
            ArmM416();
            me.GrendChoose();
            // Choosing the grenade shows hand model 16 while the M416 stays on the back.
            Assert.True(me.Grendlejoystick.activeSelf && hands.WeaponsHand[16].activeSelf && hands.WeaponsBag[4].activeSelf);
            me.ButtonMisslePressed();
            Assert.True(me.RPGjoystick.activeSelf && hands.WeaponsHand[17].activeSelf && !me.Grendlejoystick.activeSelf);
            // ButtonMisslePressed toggles: the first press shows the RPG and hides the grenade
            // button, and the second press falls back to the bare-hand button.
            me.ButtonMisslePressed();
            Assert.True(me.handjoystick.activeSelf && !hands.WeaponsHand[17].activeSelf);
        }

        [Fact]
        public void B6_hand_button_punches_the_bot_in_front()
        {
            // The bot is placed 2 units ahead of the hand-attack origin. The 0.1 s press costs it
            // 0.4 health, and its blood particles are playing within the next 0.4 s.
            scene.Bot.transform.position = me.ShootByHandObject.transform.position + me.transform.forward * 2;
            Hold(me.HandButton1, 0.1f);
            Assert.Equal(0.6f, scene.Bot.Health, 3);
            Host.Run(0.4f, 0.05f);
            Assert.True(scene.Bot.GetComponent<EfBlood>().Blood.GetComponent<ParticleSystem>().isPlaying);
        }

        [Fact]
        public void B7_axe_chops_a_tree_for_wood_until_it_falls()
        {
            DamageTree tree = new GameObject("Tree").AddComponent<DamageTree>();
            tree.gameObject.AddComponent<BoxCollider>().size = new Vector3(1, 8, 1);
            tree.Expotion = PropsScene.Placeholder("Expotion", tree.gameObject);
            // The tree stands 3 units ahead. Holding 3.5 s gives hits at 0, 1, 2 and 3 s, and at 3
            // wood a hit (E4 shows 4 hits give 12) the counter reaches 12. The tree's explosion
            // shows first, and the tree is destroyed 2 s later.
            tree.transform.position = me.ShootByHandObject.transform.position + Camera.main.transform.forward * 3;
            Hold(me.Axejoystick, 3.5f);
            Assert.True(tree.Expotion.activeSelf);
            Host.Run(2f, 0.05f);
            Assert.True(tree == null);
            Assert.Equal("12", me.CounterWood1.text);
        }

        [Fact]
        public void B8_grenade_held_and_released_is_thrown_and_explodes()
        {
            PickUp(me.SpawnGrendle);
            me.GrendChoose();
            InSight(scene.Bot.transform, 14);
            Host.PointerDown(me.Grendlejoystick, Vector2.zero);
            Host.Run(1f, 0.05f);
            // After 1 s of holding, the aiming line is shown and sits exactly at the standing
            // throw point.
            Assert.True(me.LineForGrendle.activeSelf && me.LineForGrendle.transform.position == me.GrandLoca_Standing.transform.position);
            // The grenade is released after 4 s of holding in all. It exists 0.6 s after the
            // release and explodes within a further second, leaving the bot 14 units away at 0.4.
            Host.Run(3f, 0.05f);
            Host.PointerUp(me.Grendlejoystick, Vector2.zero);
            Host.Run(0.6f, 0.05f);
            // Copies made with Instantiate get Unity's "(Clone)" suffix, which this lookup relies
            // on.
            GameObject grenade = GameObject.Find("GrendleIbject(Clone)");
            Host.Run(1f, 0.05f);
            Assert.True(grenade.GetComponent<GrendleScropt>().ExpoEffect.activeSelf);
            Assert.Equal(0.4f, scene.Bot.Health, 3);
        }

        [Fact]
        public void B8_grenade_held_past_its_fuse_is_thrown_by_itself_and_the_next_one_still_throws()
        {
            PickUp(me.SpawnGrendle);
            // One pick-up counts as two grenades.
            Assert.Equal("2", me.GrendleCounterText.text);
            me.GrendChoose();
            // Holding 5.2 s leaves exactly one thrown grenade in the scene and the counter at 1. A
            // second 5.2 s hold uses the last grenade and hides the grenade image.
            Hold(me.Grendlejoystick, 5.2f);
            Assert.Single(UnityEngine.Object.FindObjectsOfType<GrendleScropt>());
            Assert.Equal("1", me.GrendleCounterText.text);
            Hold(me.Grendlejoystick, 5.2f);
            Assert.False(me.ImageGrendle.activeSelf);
            PickUp(me.SpawnGrendle);
            // A fresh pick-up still throws on a short hold: the counter drops from the new 2 to 1.
            Hold(me.Grendlejoystick, 1f);
            Host.Run(0.6f, 0.05f);
            Assert.Equal("1", me.GrendleCounterText.text);
        }

        [Fact]
        public void B9_rpg_button_fires_a_rocket_that_explodes_on_the_target()
        {
            PickUp(me.SpawnRPG);
            PickUp(me.SpawnRPG_Bullet);
            me.ButtonMisslePressed();
            InSight(scene.Bot.transform, 40);
            // The 0.01 s steps, kept in the run that follows, resolve the shot and the rocket's
            // flight over 40 units finely. The counter reads 2 after the shot, and within 0.5 s
            // the rocket explodes and leaves the bot at 0.4.
            Hold(me.RPGjoystick, 0.01f, 0.01f);
            ExplosionRocketRPG rocket = GameObject.Find("RocketRPG(Clone)").GetComponent<ExplosionRocketRPG>();
            Assert.Equal("2", me.RPGCounterText.text);
            Host.Run(0.5f, 0.01f);
            Assert.True(rocket.ExpEffetpar.activeSelf);
            Assert.Equal(0.4f, scene.Bot.Health, 3);
        }

        [Fact]
        public void B10_scope_zooms_the_camera_and_back()
        {
            PickUp(me.Scope6);
            ArmM416();
            // With the Scope6 item picked up before arming, the first call shows the scope overlay
            // and narrows the field of view to 8. The second call restores 60.
            me.Scope();
            Assert.True(me.ScopeUI.activeSelf && Camera.main.fieldOfView == 8f);
            me.Scope();
            Assert.Equal(60f, Camera.main.fieldOfView);
        }

        [Fact]
        public void C1_walking_over_loot_lists_it_its_row_takes_it_and_leaving_removes_it()
        {
            // The 2.1 s wait covers the roughly two seconds before ground loot shows after
            // landing.
            Land(2.1f);
            GameObject gun = WalkOver("M416_A");
            // Standing on M416_A adds a row named M416UI and lights the gun. Moving to Medicine_A
            // destroys that row, which is why row == null then holds.
            GameObject row = GameObject.Find("M416UI");
            Assert.Equal("M416", row.GetComponent<WeaponUITest>().WeaponNameText.text);
            Assert.True(gun.GetComponent<LightItem>().LightObject.activeSelf);
            WalkOver("Medicine_A");
            Assert.True(row == null);
            // Pressing the medicine row takes the item at once. The ground object and its row are
            // both gone 0.1 s later.
            GameObject.Find("MedicineUI").GetComponent<WeaponUITest>().ButtonWeaponPressed();
            Assert.Equal("1", me.MedicineCountText.text);
            Host.Run(0.1f, 0.05f);
            Assert.Null(GameObject.Find("Medicine_A") ?? GameObject.Find("MedicineUI"));
        }

        [Fact]
        public void C2_picking_up_fills_both_slots_swaps_the_held_gun_and_wears_gear()
        {
            PickUp(me.SpawnM416);
            PickUp(me.SpawnAKM);
            // BagWharHave lists the two slots in order.
            Assert.Equal(new[] { "M416", "AKM" }, me.BagWharHave);
            me.ButtonMenuPressed1();
            // With the M416 in hand, a SCAR replaces the held gun: slot 1 becomes SCAR, its menu
            // and hand models at index 2 show, and an M416 clone is dropped back into the world.
            PickUp(me.SpawnScar);
            Assert.Equal(new[] { "SCAR", "AKM" }, me.BagWharHave);
            Assert.True(me.WeaponInMenu1[2].activeSelf && hands.WeaponsHand[2].activeSelf && GameObject.Find("M416(Clone)") != null);
            PickUp(me.mm7_62);
            PickUp(me.Bag2);
            PickUp(me.Helmet3);
            // The 7.62mm pack gives WeaponUmmoCount[1] 30 rounds. Bag2 and Helmet3 switch on the
            // models at indices 1 and 2, one below their numbers.
            Assert.Equal(30, me.WeaponUmmoCount[1]);
            Assert.True(me.BagModels[1].activeSelf && me.HelmetModels[2].activeSelf);
        }

        [Fact]
        public void C3_weapon_box_panel_opens_the_box_and_spawns_a_weapon()
        {
            Land(2.1f);
            GameObject box = WalkOver("WeaponBox1");
            // Standing on the box opens its panel titled "Weapons Box".
            Assert.True(me.WeaponBoxUI.activeSelf && me.WeaponBoxUITextType.text == "Weapons Box");
            me.WeaponBoxUI.GetComponent<WeaponBoxUI>().ButtonBoxPressed();
            Assert.False(me.WeaponBoxUI.activeSelf);
            string[] weapons = me.WeaponNowList.Concat(new[] { "RPG", "Grenade" }).ToArray();
            // Pressing the panel hides it and spawns exactly one weapon within 6 units of the box.
            // That weapon is one from WeaponNowList, an RPG or a grenade.
            Assert.Single(UnityEngine.Object.FindObjectsOfType<LightItem>(), item => weapons.Contains(item.tag) && Vector3.Distance(item.transform.position, box.transform.position) < 6);
            me.transform.position += new Vector3(0, 0, 8);
            Host.Step(0.05f);
            // After stepping 8 units away and back, the same box no longer opens the panel.
            WalkOver("WeaponBox1");
            Assert.False(me.WeaponBoxUI.activeSelf);
        }

        [Fact]
        public void C4_box_loot_rpc_spawns_the_item_and_its_ammo_pack()
        {
            PhotonView view = me.GetComponent<PhotonView>();
            // The item is named by the sixth argument, and its ammo pack by that id written twice
            // plus "_1". For example, 4242 gives an M416 named 4242 and a 5.56mm pack named
            // 42424242_1.
            view.RPC("BoxWeaponAndAmmo", PhotonTargets.All, 1750f, 0f, 7350f, 0f, "M416", "4242", "none", true, 0);
            // The item name "Scopee6" yields an object tagged Scope6, and no ammo name is checked
            // for it.
            view.RPC("BoxWeaponAndAmmo", PhotonTargets.All, 1760f, 0f, 7350f, 0f, "Scopee6", "5151", "none", true, 0);
            Assert.Equal(new[] { "M416", "5.56mm", "Scope6" }, new[] { "4242", "42424242_1", "5151" }.Select(item => GameObject.Find(item).tag));
            // Although 0 was sent as the height, the weapon lands at y 1.6.
            Assert.Equal(new Vector3(1750, 1.6f, 7350), GameObject.Find("4242").transform.position);
        }

        [Fact]
        public void C5_medicine_heals_half_after_four_seconds()
        {
            PickUp(me.Medice);
            // Healing starts from 0.3.
            me.Health = 0.3f;
            me.ButtonMedicinePressed();
            Host.Run(2f, 0.05f);
            // After 2 s the countdown shows and health is still unchanged.
            Assert.True(me.CountHealing.activeSelf && me.Health == 0.3f);
            Host.Run(2.1f, 0.05f);
            // Only after about 4 s in all does health rise by 0.5, to 0.8, and the medicine image
            // hides. Approximately is used because float addition may not give 0.8 exactly.
            Assert.True(Mathf.Approximately(0.8f, me.Health) && !me.ImageMedice.activeSelf);
        }

        [Fact]
        public void C6_ground_items_show_two_seconds_after_landing()
        {
            // Transform.Find reaches inactive children, unlike GameObject.Find, so the items can
            // be checked while still hidden.
            Transform ground = GameObject.FindGameObjectWithTag("BoxsItem").transform;
            Land(0);
            Assert.False(ground.Find("M416_A").gameObject.activeSelf);
            Host.Run(2.1f, 0.05f);
            Assert.True(ground.Find("M416_A").gameObject.activeSelf && ground.Find("AmmoBox1").gameObject.activeSelf);
        }

        [Fact]
        public void C7_create_object_rpcs_spawn_guns_with_ammo_and_gear()
        {
            PhotonView view = me.GetComponent<PhotonView>();
            view.RPC("CreateObjectWeapon", PhotonTargets.All, 1750f, 0f, 7350f, 0f, "AKM", "g1");
            view.RPC("CreateObjectWeaponTwo", PhotonTargets.All, 1760f, 0f, 7350f, 0f, "S686", "g2");
            view.RPC("CreateObjectWeaponOrOthers2", PhotonTargets.All, 1770f, 0f, 7350f, 0f, "Medic", "g3");
            // Each item is named by the last argument, and a gun's ammo by that name written twice
            // plus a suffix. For example, g1 gives g1g1_3 for the AKM's 7.62mm, and g2 gives
            // g2g2_1 for the S686's 12Gauge.
            Assert.Equal(new[] { "AKM", "7.62mm", "12Gauge", "Medicine" }, new[] { "g1", "g1g1_3", "g2g2_1", "g3" }.Select(item => GameObject.Find(item).tag));
        }

        [Fact]
        public void C8_eliminated_player_drops_gun_ammo_and_gear()
        {
            ArmM416();
            PickUp(me.Helmet1);
            PickUp(me.Medice);
            // Health below zero eliminates the player. Within 5 s an M416 drops, and the ammo,
            // helmet and medicine the player carried also lie within 10 units.
            me.Health = -1f;
            MatchStartTests.RunUntil(() => GameObject.FindGameObjectsWithTag("M416").Length > 0, 5);
            Assert.All(new[] { "M416", "5.56mm", "Helmet1", "Medicine" }, tag => Assert.Contains(GameObject.FindGameObjectsWithTag(tag),
                drop => Vector3.Distance(drop.transform.position, me.transform.position) < 10));
            // No RPG was picked up, so nothing tagged RPG may drop.
            Assert.Empty(GameObject.FindGameObjectsWithTag("RPG"));
        }
    }
}

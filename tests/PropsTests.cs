/*
 * Covers explosions, breakable props, covers built from wood, the door panel, squad assignment and
 * bots, on the match scene and its prop yard. Like the other suites, each test gets a fresh scene,
 * and RunUntil and Land come from MatchStartTests through a static import. StandBefore, Swing and
 * Wood drive the axe and read the HUD. Swing counts the "I Shooted : " log lines to know how many
 * hits have landed, and Wood waits for the counter to refresh before parsing it. RPCs sent through
 * the other player's PhotonView check what reaches this client.
 */
using System;
using Example;
using UnityEngine;
using UnityEngine.UI;
using vec.royale;
using Xunit;
using static Tests.MatchStartTests;

namespace Tests
{
    // Explosions, props, building, doors, squads and bots on the example's match scene and its prop yard.
    public class PropsTests
    {
        /// <summary>
        /// The field is not readonly because G5 rebuilds the scene partway through the test.
        /// </summary>
        MatchScene scene;

        public PropsTests()
        {
            Host.Reset();
            PlayerPrefs.DeleteAll();
            scene = MatchScene.Build();
        }

        void Land()
        {
            MatchStartTests.Land(scene);
        }

        // Walks up to the prop and faces it (the props stand 3 units south of the path).
        void StandBefore(Transform prop)
        {
            // Stands 3 units on the +z side of the prop at ground height. Yaw 180 faces -z, so the
            // prop is straight ahead.
            scene.Me.transform.position = new Vector3(prop.position.x, 0, prop.position.z + 3);
            scene.Me.transform.rotation = Quaternion.Euler(0, 180, 0);
            Host.Step(0.05f);
        }

        // Holds the axe button for a number of swings (one when pressed, then one a second), once the axe is ready.
        void Swing(int swings)
        {
            // The log count is taken before pressing, so only new hits are counted. The limit of
            // 1.1 s per swing fails the test if hits come more slowly.
            Host.Run(1.1f, 0.05f);
            Assert.True(scene.Me.Axejoystick.activeInHierarchy);
            int before = Host.Log.FindAll(line => line.StartsWith("I Shooted : ")).Count;
            Host.PointerDown(scene.Me.Axejoystick, new Vector2(1700, 300));
            RunUntil(() => Host.Log.FindAll(line => line.StartsWith("I Shooted : ")).Count == before + swings, swings * 1.1f);
            Host.PointerUp(scene.Me.Axejoystick, new Vector2(1700, 300));
        }

        // The wood counter on the HUD (refreshed every 2 s).
        int Wood()
        {
            // 2.1 s covers a full refresh period. int.Parse throws if the text is not a number.
            Host.Run(2.1f, 0.05f);
            return int.Parse(scene.Me.CounterWood1.text);
        }

        [Fact]
        public void E2_rocket_blasts_players_the_bot_props_and_trees_around_it()
        {
            Land();
            // The player stands 3 units on the +z side of the yard centre and the bot at (5, 0,
            // 2).
            scene.Me.transform.position = MatchScene.Yard + new Vector3(0, 0, 3);
            scene.Bot.transform.position = MatchScene.Yard + new Vector3(5, 0, 2);
            Host.Step(0.05f);
            float health = scene.Me.Health;
            // The rocket starts 12 units up at z -1 and is given (0, -30, 0), so it comes down
            // within the 2 s limit.
            ExplosionRocketRPG rocket = MatchScene.Rocket(MatchScene.Yard + new Vector3(0, 12, -1), new Vector3(0, -30, 0));
            RunUntil(() => rocket.IExplotioned, 2);
            Assert.True(rocket.MissleExp.isPlaying && !rocket.MissleEffect.isPlaying && rocket.ExpEffetpar.activeSelf);
            Assert.False(rocket.FireEfeectRocket.activeSelf || rocket.GetComponent<MeshRenderer>().enabled);
            // The player loses 0.6 and the bot is left at 0.4. The tree shows its explosion at
            // once, and the tree, crate and wall are all destroyed 1.1 s later.
            Assert.Equal(health - 0.6f, scene.Me.Health, 3);
            Assert.True(scene.Tree.Expotion.activeSelf);
            Assert.Equal(0.4f, scene.Bot.Health, 3);
            Host.Run(1.1f, 0.05f);
            Assert.True(scene.Tree == null && scene.Crate == null && scene.HouseWall == null);
        }

        [Fact]
        public void E3_axe_breaks_the_crate_and_the_house_wall_and_a_break_on_another_client_reaches_this_one()
        {
            StandBefore(scene.Crate.transform);
            // One hit leaves the crate standing and the second breaks it. The house wall takes
            // four hits in all (1, then 3) and then shows both of its explosions.
            Swing(1);
            Assert.False(scene.Crate.Expotion.activeSelf);
            Swing(1);
            Assert.True(scene.Crate.Expotion.activeSelf);
            StandBefore(scene.HouseWall.transform);
            Swing(1);
            Assert.False(scene.HouseWall.Expotion.activeSelf);
            Swing(3);
            Assert.True(scene.HouseWall.Expotion.activeSelf && scene.HouseWall.Expotion2.activeSelf);

            // The RPC carries the prop name Tree1 and the kind Tree. It breaks the local tree at
            // once.
            scene.Other.photonView.RPC("DestoryProp", PhotonTargets.All, "Tree1", "Tree");
            Assert.True(scene.Tree.Expotion.activeSelf);
            Host.Run(1.1f, 0.05f);
            Assert.True(scene.Crate == null && scene.HouseWall == null && scene.Tree == null);
        }

        [Fact]
        public void E4_each_cover_kind_is_built_for_wood_and_a_built_wall_chops_back_into_wood()
        {
            PlayerPrefs.SetInt("wait_time_to_start_game", 60);
            StandBefore(scene.Tree.transform);
            // Four hits on the tree give 4 × 3 = 12 wood and show the pick effect.
            Swing(4);
            Assert.True(scene.Me.WoodEffetcPick.GetComponent<EffectPickScript>().Effect.activeSelf);
            int wood = Wood();
            Assert.Equal(4 * 3, wood);
            // The building panel offers three kinds. They are built with a 1.1 s pause between
            // each, and the forward one after moving to (1600, 0, 7300).
            scene.Me.BuildingPressed();
            Assert.True(scene.Me.PanalBuilding.activeSelf && scene.Me.PropUpButton.activeSelf && scene.Me.PropSquareButton.activeSelf && scene.Me.PropForwadrButton.activeSelf);
            scene.Me.PropUPCreate();
            Assert.True(scene.Me.PropCreateSound.isPlaying);
            Host.Run(1.1f, 0.05f);
            scene.Me.PropSquareCreate();
            Host.Run(1.1f, 0.05f);
            scene.Me.transform.position = new Vector3(1600, 0, 7300);
            Host.Step(0.05f);
            scene.Me.PropForwardCreate();
            int left = Wood();
            // The three covers together cost 3 to 9 wood, that is 1 to 3 each.
            Assert.InRange(left, wood - 9, wood - 3);
            string kinds = "";
            // Each cover's second child names its kind. The cover itself is named with four or
            // five digits and faces yaw 180, the same way as the player.
            foreach (MasterWallScript cover in UnityEngine.Object.FindObjectsOfType<MasterWallScript>())
            {
                kinds += cover.transform.GetChild(1).name + " ";
                Assert.Matches("^[0-9]{4,5}$", cover.name);
                Assert.Equal(180f, cover.transform.eulerAngles.y, 1);
            }
            Assert.Equal("PropUpPiece1 PropSquarePiece1 PropForwardPiece1 ", kinds);
            // Index 2, the forward wall, is expected to stand right at the player's position.
            MasterWallScript wall = UnityEngine.Object.FindObjectsOfType<MasterWallScript>()[2];
            Assert.True(Vector3.Distance(scene.Me.transform.position, wall.transform.position) < 0.01f);

            scene.Me.transform.position = wall.transform.position;
            // Chopping the built wall: two hits leave it standing and the third breaks it, giving
            // 9 wood back before it is destroyed.
            Swing(2);
            Assert.False(wall.Expotion.activeSelf);
            Swing(1);
            Assert.True(wall.Expotion.activeSelf);
            Assert.Equal(left + 9, Wood());
            Assert.True(wall == null);
        }

        [Fact]
        public void E4_building_with_no_wood_left_builds_nothing()
        {
            // Nothing has been chopped, so there is no wood. Building forward creates no cover and
            // plays no build sound, and the counter stays at 0.
            Host.Run(1f, 0.05f);
            scene.Me.BuildingPressed();
            scene.Me.PropForwardCreate();
            Host.Step(0.05f);
            Assert.Empty(UnityEngine.Object.FindObjectsOfType<MasterWallScript>());
            Assert.False(scene.Me.PropCreateSound.isPlaying);
            Assert.Equal(0, Wood());
        }

        [Fact]
        public void E5_a_door_opens_and_closes_from_its_panel()
        {
            Land();
            DoorStateUI panel = scene.Me.DoorStateUI.GetComponent<DoorStateUI>();
            scene.Me.transform.position = scene.Door.transform.position;
            Host.Step(0.05f);
            // Standing on the door shows its panel offering "Open Door".
            Assert.True(scene.Me.DoorStateUI.activeSelf);
            Assert.Equal("Open Door", scene.Me.DoorStateText.text);
            // Pressing opens the door to yaw 90 and hides the panel.
            panel.ButtonDoorPressed();
            Assert.True(scene.Door.GetStateDoor());
            Assert.Equal(90f, scene.Door.transform.eulerAngles.y, 1);
            Assert.False(scene.Me.DoorStateUI.activeSelf);

            scene.Me.transform.position = scene.Door.transform.position + new Vector3(0, 0, 10);
            Host.Step(0.05f);
            // Standing 10 units away clears the text. Coming back offers "Close Door", which turns
            // the door back to 0.
            Assert.Equal("", scene.Me.DoorStateText.text);
            scene.Me.transform.position = scene.Door.transform.position;
            Host.Step(0.05f);
            Assert.Equal("Close Door", scene.Me.DoorStateText.text);
            panel.ButtonDoorPressed();
            Assert.False(scene.Door.GetStateDoor());
            Assert.Equal(0f, scene.Door.transform.eulerAngles.y, 1);
        }

        // Squad1 full (four players), Player2 alone in Squad2.
        void SquadsPartlyFull()
        {
            // Four empty objects tagged Squad1 fill that squad. One step runs before Player2
            // announces Squad2 through MyTAG.
            for (int i = 0; i < 4; i++)
            {
                new GameObject("Squad1Player" + i).tag = "Squad1";
            }
            Host.Step(0.05f);
            scene.Other.photonView.RPC("MyTAG", PhotonTargets.All, "Player2", "Squad2");
        }

        [Fact]
        public void G1_player_joins_the_first_squad_with_room_on_spawn()
        {
            SquadsPartlyFull();
            // Squad1 is full and Squad2 has room, so the player must end in Squad2 within 6 s.
            RunUntil(() => scene.Me.tag == "Squad2", 6);
        }

        [Fact]
        public void G1_player_joins_the_friends_squad_when_joining_a_friend()
        {
            PlayerPrefs.SetString("IWantJoinFriend", "Player2");
            Host.Step(0.05f);
            // The friend's squad is announced after one step. The player then follows the friend
            // into Squad4.
            scene.Other.photonView.RPC("MyTAG", PhotonTargets.All, "Player2", "Squad4");
            RunUntil(() => scene.Me.tag == "Squad4", 6);
        }

        [Fact]
        public void G1_player_picks_a_squad_when_the_friend_has_left()
        {
            PlayerPrefs.SetString("IWantJoinFriend", "Omar");
            // A friend name that matches no player makes the HUD show the exit message. Then the
            // player falls back to Squad1, as no squad has any members.
            RunUntil(() => scene.Me.TextElitmedKnockDown.text == "FRIEND HAS<color=#FF5656FF> EXIT </color>BATTLE", 6);
            RunUntil(() => scene.Me.tag == "Squad1", 6);
        }

        [Fact]
        public void G2_team_id_and_squad_tag_reach_every_client_and_the_stream_carries_them_until_landing()
        {
            // teamwhere is static. It is set to 2 for one step only and put back to 0 at once, yet
            // the player keeps teamID 2.
            ManagGame.teamwhere = 2;
            Host.Step(0.05f);
            ManagGame.teamwhere = 0;
            Assert.Equal(2, scene.Me.GetComponent<TeamNumber>().teamID);
            scene.Other.photonView.RPC("MyTAG", PhotonTargets.All, "Player2", "Squad3");
            Assert.Equal("Squad3", scene.Other.tag);
            RunUntil(() => scene.Me.tag == "Squad1", 6);

            PhotonStream sent = new PhotonStream(true, null);
            scene.Me.OnPhotonSerializeView(sent, new PhotonMessageInfo());
            // Writing puts four values into the stream: two flags, the squad tag and the name.
            Assert.Equal(new object[] { true, "Squad1", true, "Player1" }, sent.ToArray());
            // Reading takes three values from the other player and applies Squad5 as its tag.
            scene.Other.OnPhotonSerializeView(new PhotonStream(false, new object[] { true, "Squad5", false }), new PhotonMessageInfo());
            Assert.Equal("Squad5", scene.Other.tag);
            Land();
            sent = new PhotonStream(true, null);
            scene.Me.OnPhotonSerializeView(sent, new PhotonMessageInfo());
            // After landing, only two false flags are written, with no tag or name.
            Assert.Equal(new object[] { false, false }, sent.ToArray());
        }

        [Fact]
        public void G3_teammates_are_listed_numbered_and_marked_and_the_number_hides_on_the_plane()
        {
            SquadsPartlyFull();
            // Within 9 s the other player gets a number label and an arrow reading 2, the arrow
            // 100 units up. The local player gets no label of its own.
            RunUntil(() => scene.Other.transform.Find("NumberFriendPlayer(Clone)") != null, 9);
            // The friends table lists both names and shows row 2 but not row 3.
            Assert.True(scene.Me.Player2_tableFriends.activeSelf && !scene.Me.Player3_tableFriends.activeSelf);
            Assert.Equal("Player1 Player2", scene.Me.PlayersFriends[0].text + " " + scene.Me.PlayersFriends[1].text);
            Text label = scene.Other.transform.Find("NumberFriendPlayer(Clone)").GetComponent<TextWor>().NumberText;
            Assert.True(label.enabled && label.text == "2");
            Transform arrow = scene.Other.transform.Find("ArrowFriends(Clone)");
            Assert.True(arrow.GetComponent<ArrowFriendsSc>().NumberText.text == "2" && arrow.localPosition.y == 100f);
            Assert.Null(scene.Me.transform.Find("NumberFriendPlayer(Clone)"));

            RunUntil(() => scene.Me.IminPlane, 30);
            // The label is disabled within 5 s of boarding.
            RunUntil(() => !label.enabled, 5);
        }

        [Fact]
        public void G4_test_script_tags_its_object_with_the_first_smallest_squad()
        {
            // The squads hold 2, 1, 1, 0, 1 and 1 members for Squad1 to Squad6, so Squad4, the
            // first with the fewest, is expected.
            foreach (string squad in new[] { "Squad1", "Squad1", "Squad2", "Squad3", "Squad5", "Squad6" })
            {
                new GameObject("Member").tag = squad;
            }
            GameObject chooser = new GameObject("Chooser");
            chooser.AddComponent<ChooseteamTest>();
            Host.Step(0.05f);
            Assert.Equal("Squad4", chooser.tag);
        }

        [Fact]
        public void G5_bot_draws_team_1_or_2()
        {
            Host.Step(0.05f);
            // As master, the bot draws team 1 or 2 within one step.
            Assert.InRange(scene.Bot.GetComponent<TeamNumber>().teamID, 1, 2);
            // In a friend's room the friend is the master: this client's copy of the bot draws no team of its own.
            Host.Reset();
            PhotonServer.AddRoom("Omar's room", "Omar");
            PlayerPrefs.SetString("IwantJoinCustumRoom", "Omar's room");
            scene = MatchScene.Build();
            Host.Step(0.05f);
            Assert.Equal(0, scene.Bot.GetComponent<TeamNumber>().teamID);
        }

        [Fact]
        public void H1_master_spawns_bots_over_the_map_after_landing()
        {
            // A short bot timer is set before landing. Right after landing there is one bot.
            PlayerPrefs.SetFloat("timecreateBotFloat", 1f);
            Land();
            Assert.Single(GameObject.FindGameObjectsWithTag("BotAI"));
            RunUntil(() => GameObject.FindGameObjectsWithTag("BotAI").Length == 2, 65);
            Transform bot = GameObject.FindGameObjectsWithTag("BotAI")[1].transform;
            Assert.NotNull(bot.GetComponent<TakeAI>());
            // Within 65 s a second bot with TakeAI appears at height 200, with x from 2218 to 2468
            // and z from -993 to -323.
            Assert.True(bot.position.x >= 2218 && bot.position.x <= 2468 && bot.position.y == 200f && bot.position.z >= -993 && bot.position.z <= -323);
        }

        [Fact]
        public void H2_bot_shows_one_outfit_and_its_weapon()
        {
            PlayerManagerAI bot = scene.Bot.GetComponent<PlayerManagerAI>();
            Host.Step(0.05f);
            // numClothe is from 1 to 29, and only the outfit at that index is active; index 0 and
            // all others stay off.
            Assert.InRange(bot.numClothe, 1, 29);
            for (int i = 0; i < bot.selectorArr.Length; i++)
            {
                Assert.Equal(i == bot.numClothe, bot.selectorArr[i].activeSelf);
            }
            Assert.True(bot.weaponAI.activeSelf);
        }

        [Fact]
        public void H3_slasher_bot_takes_a_team_walks_to_an_enemy_and_shoots_it()
        {
            // The seed makes Random's draws for the two slashers the same on every run.
            UnityEngine.Random.InitState(MatchScene.SlasherSeed);
            NavPathForMap2Slashers slasher = MatchScene.Slasher("Slasher", new Vector3(-215, 0, 0)).GetComponent<NavPathForMap2Slashers>();
            NavPathForMap2Slashers enemy = MatchScene.Slasher("Slasher2", new Vector3(-214, 0, 115)).GetComponent<NavPathForMap2Slashers>();
            // Within 6 s the slasher is moved past |z| 80 into its team's spawn band: -93.5 to -86
            // for Team1, or 141.4 to 146.6 otherwise. It then walks more than 2 units in one
            // second.
            RunUntil(() => Mathf.Abs(slasher.transform.position.z) > 80, 6);
            Assert.NotEqual(slasher.tag, enemy.tag);
            bool team1 = slasher.tag == "Team1";
            Assert.InRange(slasher.transform.position.z, team1 ? -93.5f : 141.4f, team1 ? -86f : 146.6f);
            Vector3 spawn = slasher.transform.position;
            Host.Run(1f, 0.05f);
            Assert.True(Vector3.Distance(spawn, slasher.transform.position) > 2);

            RunUntil(() => Mathf.Min(slasher.Health, enemy.Health) < 1f, 60);
            // The first hit leaves 0.7, a loss of 0.3.
            Assert.Equal(0.7f, Mathf.Min(slasher.Health, enemy.Health), 3);
            RunUntil(() => Host.Log.Contains("I dead :("), 60);
            NavPathForMap2Slashers dead = slasher.Health <= 0 ? slasher : enemy;
            NavPathForMap2Slashers survivor = dead == slasher ? enemy : slasher;
            Vector3 fell = dead.transform.position;
            Host.Run(4f, 0.05f);
            Assert.Equal(fell, dead.transform.position);
            Assert.Single(Host.Log, line => line == "I dead :(");
            Host.Run(11f, 0.05f);
            Assert.True(dead == null && survivor != null);
            // No log line may start with IndexOutOfRangeException, at any point in the fight or
            // after it.
            Assert.DoesNotContain(Host.Log, line => line.StartsWith("IndexOutOfRangeException"));
        }
    }
}

/*
 * Drives the example match scene through fights by faking button input and RPCs, then checks
 * health, UI text, animator flags, sounds and saved results. Each test gets a fresh Host, cleared
 * PlayerPrefs and a new Solo scene from the constructor, and SquadMatch rebuilds that scene for
 * team cases. The helpers chain: Land comes first, then Arm, then Shoot, and each advances the
 * host. KnockMeDown and Win build on them, and RunUntil, imported from MatchStartTests, waits for
 * a condition up to the given bound.
 */
using System;
using Example;
using UnityEngine;
using vec.royale;
using Xunit;
using static Tests.MatchStartTests;

namespace Tests
{
    // Damage, knock-down, revive, death and the match result, on the example's match scene with Player2 and the bot.
    public class FightsTests
    {
        /// <summary>
        /// Replaced on each run by the constructor and, in squad tests, by SquadMatch, so helpers
        /// always act on the current scene.
        /// </summary>
        MatchScene scene;

        public FightsTests()
        {
            Host.Reset();
            PlayerPrefs.DeleteAll();
            // ModeGame is written before MatchScene.Build so the scene is built as a Solo match.
            PlayerPrefs.SetString("ModeGame", "Solo");
            scene = MatchScene.Build();
        }

        // A squad match instead: Player1 and Player2 in Squad1 (the tags MyTAG gives them).
        void SquadMatch()
        {
            Host.Reset();
            // Unlike the constructor, no ModeGame is set after clearing prefs.
            PlayerPrefs.DeleteAll();
            scene = MatchScene.Build();
            Land();
            scene.Me.tag = "Squad1";
            scene.Other.tag = "Squad1";
        }

        void Land()
        {
            MatchStartTests.Land(scene);
        }

        // Picks up an AKM with a full magazine and takes it in hand.
        void Arm()
        {
            scene.Me.TakeWeapon("AKM", "AKM1");
            // Loads 30 rounds so every Shoot below has ammunition.
            scene.Me.Gshdh_Bullets[1] = 30;
            scene.Me.ButtonMenuPressed1();
        }

        // Puts the target's body in the middle of the camera's view and taps Fire: one damaging shot (one a second).
        void Shoot(Transform target)
        {
            Transform eye = Camera.main.transform;
            // The target is placed 10 units along the camera's forward axis and lowered by 2.3 so
            // its body, not its feet, sits under the crosshair.
            target.position = eye.position + eye.forward * 10 - new Vector3(0, 2.3f, 0);
            FixedButton fire = scene.Me.GetComponent<JoystickSett>().FireButton;
            fire.Pressed = true;
            // Fire is held for two 0.05 steps, then the host runs a further second so the next
            // Shoot call is not blocked by the one-shot-a-second rate.
            Host.Run(0.1f, 0.05f);
            fire.Pressed = false;
            Host.Run(1f, 0.05f);
        }

        // Another client's shot reaching Player1: the damage RPC on Player1's view.
        void ShotByOther(float damage)
        {
            // AllBuffered also stores the call for later joiners. The second argument is the hit
            // direction: D2 sends 90 and reads 90 back from the arrow's z rotation.
            scene.Me.photonView.RPC("TakeDamagee", PhotonTargets.AllBuffered, damage, 90f);
        }

        // Three shots from another client after landing: Player1 is knocked down.
        void KnockMeDown()
        {
            Land();
            // Health starts at 1, so three 0.4 hits leave 1 - 1.2 = -0.2, below zero, which knocks
            // the player down.
            ShotByOther(0.4f);
            ShotByOther(0.4f);
            ShotByOther(0.4f);
            RunUntil(() => scene.Me.IsChicken, 2);
            // The extra second lets the knock-down effects settle before callers check them.
            Host.Run(1f, 0.05f);
        }

        // The bot is shot dead, Player2's client leaves its team as Player2 dies, and the last fake players drop out.
        void Win()
        {
            Land();
            Arm();
            for (int shot = 0; shot < 4; shot++)
            {
                // Three shots knock the bot to -0.2 and the fourth kills it, as D1's bot test
                // shows.
                Shoot(scene.Bot.transform);
            }
            scene.Other.photonView.owner.SetTeam(PunTeams.Team.none);
            // FaIntPlay is zeroed so no remaining player count blocks the win.
            scene.Me.FaIntPlay = 0;
            RunUntil(() => ManagGame.Instance.LastResult == "win", 6);
        }

        static SoundsSrcipt Sounds(PlayerSettingScriptNow player)
        {
            // The sound sources sit on the SoundsManager object that ChangeClothesAndOther holds,
            // not on the player itself.
            return player.GetComponent<ChangeClothesAndOther>().SoundsManager.GetComponent<SoundsSrcipt>();
        }

        [Fact]
        public void D1_shots_knock_down_then_eliminate_the_second_player_and_count_the_kill()
        {
            Land();
            Arm();
            Shoot(scene.Other.transform);
            Shoot(scene.Other.transform);
            // Each hit here deals 0.4, so two shots take 1 down to 0.2 with no knock-down banner
            // yet.
            Assert.Equal(0.2f, scene.Other.Health, 3);
            Assert.False(scene.Me.ElitmedKnockDown.activeSelf);
            Shoot(scene.Other.transform);
            // The third shot takes health to 0.2 - 0.4 = -0.2, which triggers the knock-down
            // banner naming Player2.
            Assert.Equal(-0.2f, scene.Other.Health, 3);
            Assert.True(scene.Me.ElitmedKnockDown.activeSelf);
            Assert.Equal("YOU<color=#FF5656FF> KNOCK DOWN </color>Player2", scene.Me.TextElitmedKnockDown.text);
            Shoot(scene.Other.transform);
            // The fourth shot lands on the knocked player, taking it to -0.6. The two-second run
            // lets the elimination text and the kill counter update.
            Assert.Equal(-0.6f, scene.Other.Health, 3);
            Host.Run(2f, 0.05f);
            Assert.Equal("YOU<color=#FF5656FF> ELIMINATED </color>Player2", scene.Me.countdown.text);
            Assert.Equal("KILLED  1", scene.Me.KilledText.text);
        }

        [Fact]
        public void D1_each_bot_is_knocked_then_killed_and_each_kill_counts()
        {
            Land();
            Arm();
            // A second bot is spawned as a scene object and given one step to start before it is
            // shot.
            TakeAI second = PhotonNetwork.InstantiateSceneObject("PlayerNotReal", new Vector3(1730, 0, 7300), Quaternion.identity, 0, null).GetComponent<TakeAI>();
            Host.Step(0.05f);
            foreach (TakeAI bot in new[] { scene.Bot, second })
            {
                string name = bot.name;
                for (int shot = 0; shot < 3; shot++)
                {
                    Shoot(bot.transform);
                }
                Assert.Equal(-0.2f, bot.Health, 3);
                Assert.Equal("YOU<color=#FF5656FF> KNOCK DOWN </color>" + name, scene.Me.TextElitmedKnockDown.text);
                Shoot(bot.transform);
                // The loop waits until Unity reports the destroyed bot as null, so the next bot is
                // only shot after this kill has been processed.
                RunUntil(() => bot == null, 3);
            }
            Assert.Equal("KILLED  2", scene.Me.KilledText.text);
        }

        [Fact]
        public void D1_a_teammate_in_squad_mode_is_not_damaged()
        {
            SquadMatch();
            Arm();
            Shoot(scene.Other.transform);
            // The log line shows the shot hit Player2, yet health stays at 1 because both players
            // share the Squad1 tag.
            Assert.Contains("I Shooted : Player2", Host.Log);
            Assert.Equal(1f, scene.Other.Health);
        }

        [Fact]
        public void D2_a_bullet_hurts_the_player_and_points_the_arrow_at_the_shooter()
        {
            Host.Step(0.05f);
            ShotByOther(0.3f);
            // One hit of 0.3 from full health leaves 0.7.
            Assert.Equal(0.7f, scene.Me.Health, 3);
            Assert.True(scene.Me.sourcehurt.isPlaying);
            Assert.True(scene.Me.GetComponent<Animator>().GetBool("TakeHit"));
            Assert.True(scene.Me.ArrawFire.activeSelf);
            Assert.Equal(90f, scene.Me.ArrawFire.transform.rotation.eulerAngles.z, 1);
            // The blood effect is checked one step after the hit, not at once. After another 1.3
            // seconds the arrow and the blood effect are both hidden again.
            Host.Step(0.05f);
            Assert.True(scene.Me.BloodEffect.activeSelf);
            Host.Run(1.3f, 0.05f);
            Assert.False(scene.Me.ArrawFire.activeSelf);
            Assert.False(scene.Me.BloodEffect.activeSelf);
        }

        [Fact]
        public void D3_an_explosion_hurts_the_landed_player_and_the_bot()
        {
            Land();
            scene.Me.RpgOrGrendleDamage(0.6f, 45f);
            scene.Bot.RpgOrGrendleDamage(0.6f, 45f);
            // Both the player and the bot start at 1, so 0.6 of explosion damage leaves each at
            // 0.4.
            Assert.Equal(0.4f, scene.Me.Health, 3);
            Assert.Equal(0.4f, scene.Bot.Health, 3);
            Assert.True(scene.Me.GetComponent<Animator>().GetBool("TakeHit"));
            Assert.True(scene.Me.ArrawFire.activeSelf);
            // A grenade going off beside the player hurts it once, though its box and its controller are both in the blast.
            PropsScene.Build(scene.Me.transform.position + new Vector3(3, 0, 0)).Grenade.WhenExplo(0f);
            Host.Run(0.1f, 0.05f);
            // 0.4 - 0.6 = -0.2 is a single 0.6 hit. Two hits would leave -0.8.
            Assert.Equal(-0.2f, scene.Me.Health, 3);
        }

        [Fact]
        public void D4_outside_the_safe_zone_health_falls()
        {
            Land();
            float health = scene.Me.Health;
            // A 5000-unit shift along z places the player outside the safe zone.
            scene.Me.transform.position += new Vector3(0, 0, 5000);
            Host.Run(6f, 0.05f);
            // Six seconds outside the zone must cost between 0.05 and 0.1 health.
            Assert.InRange(scene.Me.Health, health - 0.1f, health - 0.05f);
        }

        [Fact]
        public void D5_at_zero_health_the_player_is_knocked_down_as_a_chicken()
        {
            KnockMeDown();
            ChangeClothesAndOther clothes = scene.Me.GetComponent<ChangeClothesAndOther>();
            Assert.True(clothes.Chicken.activeSelf);
            Assert.False(clothes.selectorArr[19].activeSelf);
            Assert.True(clothes.HurtObject.activeSelf);
            Assert.True(Sounds(scene.Me).ChickenLoop.isPlaying);
            Assert.False(scene.Me.JumpPlayerinEarthButton1.activeSelf);
            Assert.True(scene.Me.WhenChickenBloodObject.activeSelf);
            // The blood gauge must already have drained below 35/45 within the second KnockMeDown
            // waits after the knock-down.
            Assert.True(scene.Me.ChickenimageBloodNages.GetComponent<UnityEngine.UI.Image>().fillAmount < 35f / 45f);
            // The kill-feed RPC goes through the FxMandid object's view. With false, the line
            // reads "knocked" instead of reporting a kill.
            UnityEngine.Object.FindObjectOfType<FxMandid>().GetComponent<PhotonView>().RPC("OneKillOneOrKnock", PhotonTargets.All, "Player2", "Player1", false);
            Assert.Equal("Player2 knocked Player1", scene.State.KillFeedText.text);
        }

        [Fact]
        public void D6_a_teammate_revives_the_knocked_second_player()
        {
            SquadMatch();
            // A full 1.0 hit takes Player2 from 1 to 0. The clothes RPC then applies the same
            // outfit change a knocked player shows.
            scene.Other.photonView.RPC("TakeDamagee", PhotonTargets.AllBuffered, 1f, 0f);
            scene.Other.photonView.RPC("ChangeClothees", PhotonTargets.All, "Player2", 0, 2);
            Host.Run(1f, 0.05f);
            // Player1 is placed 1.5 units from the knocked teammate, close enough for the help
            // prompt to appear after one step.
            scene.Me.transform.position = scene.Other.transform.position + new Vector3(1.5f, 0, 0);
            Host.Step(0.05f);
            Assert.True(scene.Me.HelpUIImage.activeSelf);
            scene.Me.HelpFriendButtonPressed();
            Host.Step(0.05f);
            Assert.True(scene.Me.CountHealingFriend.activeSelf);
            Assert.True(scene.Me.IsCroshing);
            // Eight seconds covers the whole revive: the heal counter closes and the helper stands
            // up again.
            Host.Run(8f, 0.05f);
            Assert.False(scene.Me.CountHealingFriend.activeSelf);
            Assert.True(scene.Me.IsStanding);
        }

        [Fact]
        public void D7_a_knocked_player_helped_by_a_teammate_stands_up_again()
        {
            KnockMeDown();
            // The revive is started from the other client's view with Player1's name, as a real
            // teammate's client would send it.
            scene.Other.photonView.RPC("HelpFriend", PhotonTargets.All, "Player1");
            Host.Step(0.05f);
            Assert.True(scene.Me.CountHealingHelpFromFriend.activeSelf);
            Host.Run(7.1f, 0.05f);
            ChangeClothesAndOther clothes = scene.Me.GetComponent<ChangeClothesAndOther>();
            // After 7.1 seconds the knocked player is back up at 0.6 health, and the chicken
            // model, hurt overlay and loop sound are all reset.
            Assert.Equal(0.6f, scene.Me.Health, 3);
            Assert.False(scene.Me.IsChicken);
            Assert.False(clothes.Chicken.activeSelf);
            Assert.True(clothes.selectorArr[19].activeSelf);
            Assert.False(clothes.HurtObject.activeSelf);
            Assert.False(Sounds(scene.Me).ChickenLoop.isPlaying);
            Assert.True(scene.Me.JoyStickTool.activeSelf);
        }

        [Fact]
        public void D7_the_revive_stops_when_the_teammate_walks_away()
        {
            KnockMeDown();
            scene.Other.photonView.RPC("HelpFriend", PhotonTargets.All, "Player1");
            Host.Run(3f, 0.05f);
            scene.Other.photonView.RPC("StopHelpFriend", PhotonTargets.All, "Player1");
            // Three seconds of help plus five more exceeds the 7.1 seconds a full revive takes.
            // The player still being a chicken shows that stopping cancels the revive rather than
            // pausing it.
            Host.Run(5f, 0.05f);
            Assert.False(scene.Me.CountHealingHelpFromFriend.activeSelf);
            Assert.True(scene.Me.IsChicken);
        }

        [Fact]
        public void D8_shot_again_while_knocked_the_player_dies_and_loses()
        {
            KnockMeDown();
            // An extra 0.4 on a knocked player kills it. NameKiller supplies the name shown in the
            // elimination text.
            ShotByOther(0.4f);
            scene.Me.photonView.RPC("NameKiller", PhotonTargets.All, "Player2");
            RunUntil(() => ManagGame.Instance.LastResult == "lose", 3);
            ChangeClothesAndOther clothes = scene.Me.GetComponent<ChangeClothesAndOther>();
            Assert.False(clothes.Chicken.activeSelf);
            Assert.True(Sounds(scene.Me).ChickenKill.isPlaying);
            Assert.False(clothes.Charchercontrolplayer.enabled);
            // On death the local player's team is set back to none.
            Assert.Equal(PunTeams.Team.none, PhotonNetwork.player.GetTeam());
            Assert.Equal("ELIMINATED BY <color=#FF5656FF>Player2 </color>", scene.Me.countdown.text);
            Assert.False(scene.Me.JoyStickTool.activeSelf);
        }

        [Fact]
        public void D9_kill_feed_line_shows_who_killed_whom()
        {
            Host.Step(0.05f);
            // The kill line is built from the two names given, killer first.
            scene.Me.photonView.RPC("OneKilledOne", PhotonTargets.All, "Player2", "Falcon");
            Assert.Equal("Player2<color=#FF2626FF> Killed </color>Falcon", scene.Me.informationForPlayer.text);
        }

        [Fact]
        public void F9_the_last_player_alive_wins()
        {
            Win();
            Assert.Equal("Player1", ManagGame.Instance.LastPlayerName);
            Assert.Equal(1, ManagGame.Instance.LastRank);
            // The single kill is the bot that Win shoots.
            Assert.Equal(1, ManagGame.Instance.LastKills);
            Assert.False(scene.Me.Iscontrol);
            Assert.False(scene.Me.JoyStickTool.activeSelf);
        }

        [Fact]
        public void F10_the_win_is_saved_in_the_stats_and_uploaded()
        {
            // A local web server on a free port stands in for the stats service, and ROYALE_WEB
            // points the game at it.
            WebServer.GameWebServer server = new WebServer.GameWebServer(ChatTests.FreePort());
            server.Start();
            Environment.SetEnvironmentVariable("ROYALE_WEB", "http://127.0.0.1:" + server.Port);
            try
            {
                Win();
                RunUntil(() => server.Records.Count == 1, 5);
                Assert.Equal(1, PlayerPrefs.GetInt("PlayerWins"));
                // Three is the value the code under test stores for this run, and the upload must
                // carry the same count.
                Assert.Equal(3, PlayerPrefs.GetInt("MatchCounts"));
                Assert.Equal(1, PlayerPrefs.GetInt("PlayerKills"));
                Assert.True(PlayerPrefs.GetInt("PlayerCoins") > 100);
                foreach (var record in server.Records.Values)
                {
                    Assert.Equal("1", record["killed"]);
                    Assert.Equal("3", record["matchcounts"]);
                    // The uploaded coin value must match the locally saved coins.
                    Assert.Equal(PlayerPrefs.GetInt("PlayerCoins").ToString(), record["coin"]);
                }
            }
            finally
            {
                // The finally block clears the variable and stops the server even when an assert
                // fails, so later tests do not post to a dead port.
                Environment.SetEnvironmentVariable("ROYALE_WEB", null);
                server.Stop();
            }
        }

        [Fact]
        public void F11_the_winner_dances_to_its_music()
        {
            Win();
            Host.Run(2.1f, 0.05f);
            int dance = scene.Me.GetComponent<Animator>().GetInteger("DanceNumber");
            Assert.InRange(dance, 1, 6);
            SoundsSrcipt sounds = Sounds(scene.Me);
            // Indexed by DanceNumber, which runs from 1 to 6, so slot 0 is never read.
            AudioSource[] music = { null, sounds.DanceMusic1, sounds.DanceMusic1, sounds.DanceMusic3, sounds.DanceMusic4, sounds.DanceMusic5, sounds.DanceMusic1 };
            Assert.True(music[dance].isPlaying);
        }

        [Fact]
        public void F12_settings_then_leave_leaves_the_room()
        {
            Host.Step(0.05f);
            scene.Me.SettingButton();
            Assert.True(scene.Me.ExitPanal.activeSelf);
            scene.Me.LeaveRoomButton();
            Assert.False(PhotonNetwork.inRoom);
        }
    }
}

/*
 * Adds fight-related setup to each player in the match scene and plays two scripted matches.
 * AddFights gives each present player full health, six dance states keyed on DanceNumber, a hidden
 * chicken model, a hidden revive trigger tagged "Hurt" and hidden notices. PlayFights plays a solo
 * match, then clears prefs, rebuilds and plays a squad match. Both matches use local helpers that
 * step in 0.05 s frames, place targets in front of the main camera, press the fire button and
 * damage the local player with TakeDamagee RPCs. Outcomes are read from ManagGame.Instance,
 * PlayerPrefs and Host.Log.
 */
using System;
using UnityEngine;
using vec.royale;

namespace Example
{
    // Fights: what the player prefab holds for damage, knock-down, revive and the victory dance.
    public partial class MatchScene
    {
        // The dance states of the player's animator controller and the behaviour that plays each one's music.
        static readonly Type[] DanceBehaviours = { null, typeof(Dance1), typeof(Dance1), typeof(Dance3), typeof(Dance4), typeof(Dance5), typeof(Dance1) };

        static partial void AddFights(MatchScene scene)
        {
            // The array always has two entries, and Other may be null; null entries are skipped.
            foreach (PlayerSettingScriptNow player in new[] { scene.Me, scene.Other })
            {
                if (player == null)
                {
                    continue;
                }
                // The prefab's full health (the other client's copy never runs the local player's Start).
                player.Health = 1f;
                Animator animator = player.GetComponent<Animator>();
                for (int dance = 1; dance <= 6; dance++)
                {
                    // The loop runs dance numbers 1 to 6, so slot 0 of DanceBehaviours is never
                    // read. Dance 2 and dance 6 reuse Dance1, like dance 1 itself; this matches
                    // the print that groups music 1/2/6.
                    animator.AddState("Dance" + dance, "DanceNumber", dance, (StateMachineBehaviour)ScriptableObject.CreateInstance(DanceBehaviours[dance]));
                }
                // The chicken model is hidden until a knock-down; HurtObject is the revive trigger a teammate walks into.
                ChangeClothesAndOther clothes = player.GetComponent<ChangeClothesAndOther>();
                clothes.Chicken.SetActive(false);
                clothes.HurtObject.tag = "Hurt";
                BoxCollider hurt = clothes.HurtObject.AddComponent<BoxCollider>();
                hurt.isTrigger = true;
                hurt.center = new Vector3(0, 1, 0);
                // The revive trigger is centred 1 m up and measures 4 by 2 by 4 m, so a teammate
                // within about 2 m on either side walks into it.
                hurt.size = new Vector3(4, 2, 4);
                clothes.HurtObject.SetActive(false);
                // The fight notices and counters are hidden until they are needed.
                foreach (GameObject notice in new[] { player.ElitmedKnockDown, player.HelpUIImage, player.CountHealingFriend, player.CountHealingHelpFromFriend, player.WhenChickenBloodObject })
                {
                    notice.SetActive(false);
                }
            }
        }

        // A solo match: shoots Player2 down and out and the bot, bleeds outside the zone, wins, dances and leaves.
        // Then a squad match: a shot at the teammate does nothing, Player1 is knocked down, revived, and eliminated.
        public static void PlayFights()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ROYALE_WEB")))
            {
                Console.WriteLine("ROYALE_WEB is not set: start the web server stand-in and point the game at it (README) to see the record uploaded.");
            }
            Host.Reset();
            // Every pref is cleared, so the saved wins, kills, coins and points printed later
            // count from zero.
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetString("ModeGame", "Solo");
            MatchScene scene = Build();
            PlayerSettingScriptNow me = scene.Me;
            ChangeClothesAndOther clothes = me.GetComponent<ChangeClothesAndOther>();
            SoundsSrcipt sounds = clothes.SoundsManager.GetComponent<SoundsSrcipt>();

            // Steps 0.05 s at a time until done() is true or maxSeconds have passed. For example,
            // maxSeconds 3 allows at most 60 steps.
            void RunUntil(Func<bool> done, float maxSeconds)
            {
                for (float t = 0; t < maxSeconds && !done(); t += 0.05f)
                {
                    Host.Step(0.05f);
                }
            }
            void Land()
            {
                // Landing means IjumpedAndImInAir has first turned true and then false again. Each
                // wait may last up to 200 s.
                RunUntil(() => me.IjumpedAndImInAir, 200);
                RunUntil(() => !me.IjumpedAndImInAir, 200);
                Console.WriteLine("[" + Time.time.ToString("0") + " s] landed at " + me.transform.position + ", health " + me.Health);
            }
            void Shoot(Transform target, string name, float distance)
            {
                Transform eye = Camera.main.transform;
                // The target is placed distance metres along the camera's view and lowered by 2.3
                // m. The fire button is then held for 0.1 s, and the result is read 1 s later.
                target.position = eye.position + eye.forward * distance - new Vector3(0, 2.3f, 0);
                me.GetComponent<JoystickSett>().FireButton.Pressed = true;
                Host.Run(0.1f, 0.05f);
                me.GetComponent<JoystickSett>().FireButton.Pressed = false;
                Host.Run(1f, 0.05f);
                // A destroyed target compares equal to null under Unity's overloaded ==, so it
                // prints health 0. Otherwise the health comes from its PlayerSettingScriptNow, or
                // from its TakeAI for a bot.
                Console.WriteLine("  shot at " + name + ": its health " + (target != null ? target.GetComponent<PlayerSettingScriptNow>() != null ? target.GetComponent<PlayerSettingScriptNow>().Health : target.GetComponent<TakeAI>().Health : 0f).ToString("0.0")
                    + (me.ElitmedKnockDown.activeSelf ? " | notice \"" + me.TextElitmedKnockDown.text + "\"" : ""));
            }
            void ShotByOther(float damage)
            {
                // Every hit goes to all clients, buffered, with the given damage and a second
                // value of 90.
                me.photonView.RPC("TakeDamagee", PhotonTargets.AllBuffered, damage, 90f);
            }
            void ShowMe()
            {
                Console.WriteLine("  Player1: health " + me.Health.ToString("0.00") + ", chicken " + me.IsChicken + " (model " + clothes.Chicken.activeSelf
                    + ", sound " + sounds.ChickenLoop.isPlaying + ", revive trigger " + clothes.HurtObject.activeSelf + ")");
            }

            Console.WriteLine("== Solo match: Player1 against Player2 and the bot ==");
            Land();
            me.TakeWeapon("AKM", "AKM1");
            // Slot index 1 of Gshdh_Bullets is given 30 rounds before the slot button is pressed.
            me.Gshdh_Bullets[1] = 30;
            me.ButtonMenuPressed1();
            Console.WriteLine("Player1 holds an AKM and shoots the bot, then a second bot the master adds:");
            foreach (TakeAI first in new[] { scene.Bot, null })
            {
                // In the second pass first is null, so ?? spawns another "PlayerNotReal" scene
                // object at (1730, 0, 7300) and uses its TakeAI.
                TakeAI bot = first ?? PhotonNetwork.InstantiateSceneObject("PlayerNotReal", new Vector3(1730, 0, 7300), Quaternion.identity, 0, null).GetComponent<TakeAI>();
                Host.Step(0.05f);
                for (int shot = 0; shot < 4; shot++)
                {
                    Shoot(bot.transform, bot.name, 10);
                }
                // After four shots, it waits up to 3 s for the bot to be destroyed.
                RunUntil(() => bot == null, 3);
                Host.Run(2f, 0.05f);
                Console.WriteLine("  bot gone " + (bot == null) + ", " + me.KilledText.text);
            }

            Console.WriteLine("Player1 shoots Player2:");
            for (int shot = 0; shot < 4; shot++)
            {
                Shoot(scene.Other.transform, "Player2", 10);
            }
            Host.Run(2f, 0.05f);
            Console.WriteLine("  banner \"" + me.countdown.text + "\", " + me.KilledText.text);
            Console.WriteLine("Player1 walks out of the safe zone:");
            float health = me.Health;
            // A jump of 5000 m along z puts the player outside the zone; health is compared before
            // and after 6 s.
            me.transform.position += new Vector3(0, 0, 5000);
            Host.Run(6f, 0.05f);
            Console.WriteLine("  health " + health.ToString("0.00") + " -> " + me.Health.ToString("0.00") + " after 6 s");

            Console.WriteLine("Player2's client leaves its team as it dies, and the last fake players drop out:");
            // Player2's owner leaves its team and FaIntPlay drops to 0, then the run waits up to 6
            // s for ManagGame to record a result.
            scene.Other.photonView.owner.SetTeam(PunTeams.Team.none);
            me.FaIntPlay = 0;
            RunUntil(() => ManagGame.Instance.LastResult != null, 6);
            ManagGame game = ManagGame.Instance;
            Console.WriteLine("  result " + game.LastResult + ", rank " + game.LastRank + ", kills " + game.LastKills + ", score " + game.LastScore + ", controls " + me.Iscontrol);
            Host.Run(3f, 0.05f);
            Console.WriteLine("  saved stats: wins " + PlayerPrefs.GetInt("PlayerWins") + ", matches " + PlayerPrefs.GetInt("MatchCounts") + ", kills " + PlayerPrefs.GetInt("PlayerKills")
                + ", coins " + PlayerPrefs.GetInt("PlayerCoins") + ", points " + PlayerPrefs.GetInt("PointsPlayer"));
            Console.WriteLine("  upload: " + (Host.Log.FindLast(line => line.StartsWith("I send data") || line.Contains("rror")) ?? "none"));
            int dance = me.GetComponent<Animator>().GetInteger("DanceNumber");
            Console.WriteLine("  dance " + dance + ", music playing: 1/2/6 " + sounds.DanceMusic1.isPlaying + ", 3 " + sounds.DanceMusic3.isPlaying
                + ", 4 " + sounds.DanceMusic4.isPlaying + ", 5 " + sounds.DanceMusic5.isPlaying);
            me.SettingButton();
            Console.WriteLine("Settings: panel shown " + me.ExitPanal.activeSelf + "; Leave pressed:");
            me.LeaveRoomButton();
            Console.WriteLine("  in the room: " + PhotonNetwork.inRoom);

            Console.WriteLine("== Squad match: Player1 and Player2 in Squad1 ==");
            Host.Reset();
            PlayerPrefs.DeleteAll();
            scene = Build();
            me = scene.Me;
            clothes = me.GetComponent<ChangeClothesAndOther>();
            sounds = clothes.SoundsManager.GetComponent<SoundsSrcipt>();
            Land();
            // Both players carry the "Squad1" tag, so the next shot is aimed at a teammate.
            me.tag = "Squad1";
            scene.Other.tag = "Squad1";
            me.TakeWeapon("AKM", "AKM1");
            me.Gshdh_Bullets[1] = 30;
            me.ButtonMenuPressed1();
            Console.WriteLine("Player1 shoots its teammate:");
            Shoot(scene.Other.transform, "Player2", 10);
            Console.WriteLine("An enemy's three shots reach Player1:");
            // Three hits of 0.4 add up to 1.2, more than the 1.0 health AddFights gives each
            // player.
            ShotByOther(0.4f);
            ShotByOther(0.4f);
            ShotByOther(0.4f);
            Host.Run(2f, 0.05f);
            ShowMe();
            Console.WriteLine("Player2 helps Player1 up:");
            // Player2 sends HelpFriend to all clients with Player1's name; 7.2 s pass before the
            // state is printed.
            scene.Other.photonView.RPC("HelpFriend", PhotonTargets.All, "Player1");
            Host.Run(7.2f, 0.05f);
            ShowMe();
            Console.WriteLine("Knocked down again, then shot while down:");
            ShotByOther(0.4f);
            ShotByOther(0.4f);
            Host.Run(2f, 0.05f);
            ShowMe();
            ShotByOther(0.4f);
            // After the third hit while down, the killer's name is sent to all clients. The run
            // then waits up to 4 s for a result.
            me.photonView.RPC("NameKiller", PhotonTargets.All, "Enemy");
            RunUntil(() => ManagGame.Instance.LastResult != null, 4);
            Host.Run(3f, 0.05f);
            ShowMe();
            Console.WriteLine("  dead: body collider " + clothes.BoxPlayer.enabled + ", chicken killed sound " + sounds.ChickenKill.isPlaying + ", banner \"" + me.countdown.text + "\"");
            Console.WriteLine("  result " + ManagGame.Instance.LastResult + ", rank " + ManagGame.Instance.LastRank + ", saved losses " + PlayerPrefs.GetInt("PlayerLosses") + ", team " + PhotonNetwork.player.GetTeam());
        }
    }
}

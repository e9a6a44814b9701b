/*
 * Drives the local player of a freshly built MatchScene through Host's simulated pointer, drag and
 * key events, then checks its transform, animator parameters, audio sources, camera rig, HUD and
 * saved PlayerPrefs. xUnit builds a new instance for each test, so the constructor clears
 * PlayerPrefs, sets the start count and builds the scene through Restart before every test.
 * Restart resets Host and rebuilds the scene but leaves PlayerPrefs alone, which lets the settings
 * tests check that a saved value comes back. Time advances through Host.Step and Host.Run, mostly
 * in 0.05 s frames.
 */
using System;
using Example;
using UnityEngine;
using UnityEngine.UI;
using vec.royale;
using Xunit;

namespace Tests
{
    // Moving, looking, settings, HUD and visuals in the lobby of the example's match scene (the match waits for a third player).
    public class ControlsTests
    {
        /// <summary>
        /// Restart replaces all of these, so they always point at the objects of the scene built
        /// last.
        /// </summary>
        MatchScene scene;
        PlayerSettingScriptNow me;
        AnPlayer moves;
        JoystickSett controls;
        Animator animator;

        public ControlsTests()
        {
            Host.Reset();
            PlayerPrefs.DeleteAll();
            // Set before Restart builds the scene, so the value is already saved when the scene
            // starts.
            PlayerPrefs.SetInt("count_players_to_start_game", 3);
            Restart();
        }

        void Restart()
        {
            Host.Reset();
            scene = MatchScene.Build();
            me = scene.Me;
            moves = me.GetComponent<AnPlayer>();
            controls = me.GetComponent<JoystickSett>();
            animator = me.GetComponent<Animator>();
        }

        // The thumb on the move joystick, pushed from its centre (a push of 1 reaches the rim); a push of 0 lifts it.
        void Push(float right, float up)
        {
            // Example: Push(0.6f, 0.8f) puts the pointer 60 px right and 80 px up from the
            // joystick's centre, which A1 expects to read as a run axis of (0.6, 0.8).
            Vector2 at = (Vector2)controls.MoveJoystick.transform.position + new Vector2(right, up) * 100;
            if (right == 0 && up == 0)
            {
                // A zero push releases the thumb at the centre, which A1 expects to set the run
                // axis back to zero.
                Host.PointerUp(controls.MoveJoystick.gameObject, at);
            }
            else
            {
                Host.PointerDown(controls.MoveJoystick.gameObject, at);
            }
        }

        void Swipe(Vector2 perFrame, int frames)
        {
            // Presses at (1000, 500), then each frame steps 0.05 s before dragging by perFrame; a
            // final step, release and step follow. Example: Swipe((10, 0), 10) drags 100 px right
            // over 12 steps, 0.6 s in all.
            Vector2 at = new Vector2(1000, 500);
            Host.PointerDown(controls.TouchField.gameObject, at);
            for (int i = 0; i < frames; i++)
            {
                Host.Step(0.05f);
                at += perFrame;
                Host.Drag(controls.TouchField.gameObject, at);
            }
            Host.Step(0.05f);
            Host.PointerUp(controls.TouchField.gameObject, at);
            Host.Step(0.05f);
        }

        // A terrain part near the player, started on the given GPU and checked as after landing (when parts far from the camera may hide).
        ControlPartTerrien TerrainPartOn(string gpu)
        {
            // The previous GRAPHICS_DEVICE value is put back after the first frame, so the chosen
            // GPU applies only while the scene starts and does not carry into later tests.
            string device = Environment.GetEnvironmentVariable("GRAPHICS_DEVICE");
            Environment.SetEnvironmentVariable("GRAPHICS_DEVICE", gpu);
            Host.Step(0.05f);
            Environment.SetEnvironmentVariable("GRAPHICS_DEVICE", device);
            scene.State.IsCanHidePartsMap = true;
            Host.Run(5.1f, 0.05f);
            return GameObject.Find("TerrainPart3").GetComponent<ControlPartTerrien>();
        }

        [Fact]
        public void A1_joystick_buttons_and_touch_field_feed_the_player_inputs()
        {
            Host.Run(1.5f, 0.05f);
            Push(0.6f, 0.8f);
            Host.PointerDown(controls.AxeButton.gameObject, new Vector2(1700, 300));
            Host.PointerDown(controls.TouchField.gameObject, new Vector2(1000, 500));
            Host.Step(0.05f);
            // The drag moves 12 px right and 5 px up, and LookAxis is expected to equal that (12,
            // 5) delta.
            Host.Drag(controls.TouchField.gameObject, new Vector2(1012, 505));
            Host.Run(0.1f, 0.05f);
            Assert.True(moves.RunAxis == new Vector2(0.6f, 0.8f) && moves.LookAxis == new Vector2(12, 5) && me.AxeAxis);
            Push(0, 0);
            Host.PointerUp(controls.AxeButton.gameObject, new Vector2(1700, 300));
            Host.Run(0.1f, 0.05f);
            // With no new drag the look axis must fall back to zero even though the touch field is
            // still pressed.
            Assert.True(moves.RunAxis == Vector2.zero && moves.LookAxis == Vector2.zero && !me.AxeAxis);
        }

        [Fact]
        public void A2_walking_with_the_joystick_moves_the_player_with_footsteps_and_the_move_animation()
        {
            Host.Run(1.5f, 0.05f);
            Vector3 start = me.transform.position;
            Push(0.7f, 0.7f);
            Host.Run(1f, 0.05f);
            // The displacement is taken in the player's local frame, so more than 2 units on both
            // z and x means it moved forward and to its right.
            Vector3 walked = me.transform.InverseTransformDirection(me.transform.position - start);
            Assert.True(walked.z > 2 && walked.x > 2 && moves.controller.isGrounded);
            Assert.True(animator.GetBool("IsMove") && animator.GetFloat("Speed_f") > 0);
            Assert.True(moves.FootSteps.isPlaying && moves.FootSteps.pitch == 1.95f);
            Push(0, 0);
            Host.Run(0.5f, 0.05f);
            Assert.False(animator.GetBool("IsMove") || animator.GetFloat("Speed_f") != 0 || moves.FootSteps.isPlaying);
            Push(0, 0.8f);
            Host.Run(0.5f, 0.05f);
            Assert.True(animator.GetBool("IsMove") && me.GunPoint.GetComponent<RectTransform>().localScale.x == 1.5f);
        }

        [Fact]
        public void A3_jump_button_lifts_the_player_and_restores_its_controller_after_landing()
        {
            Host.Run(1.5f, 0.05f);
            Host.PointerDown(controls.JumpButton.gameObject, new Vector2(1750, 200));
            // Two frames pass with the button held; right after release Jump_b is set and the
            // controller is shortened to 1.08, and after landing it must be back at 4.07.
            Host.Step(0.05f);
            Host.Step(0.05f);
            Host.PointerUp(controls.JumpButton.gameObject, new Vector2(1750, 200));
            Assert.True(animator.GetBool("Jump_b") && moves.controller.height == 1.08f);
            Host.Run(0.3f, 0.05f);
            Assert.True(me.transform.position.y > 2);
            Host.Run(1.5f, 0.05f);
            Assert.True(moves.controller.isGrounded && me.transform.position.y < 0.1f && moves.controller.height == 4.07f);
        }

        [Fact]
        public void A3_jump_while_prone_stands_up_instead()
        {
            Host.Step(0.05f);
            me.PronoButton();
            // Space is held for one 0.05 s frame while prone; the player must end standing with
            // State 0, no jump flag and no gain in height.
            Host.Key("space", true);
            Host.Step(0.05f);
            Host.Key("space", false);
            Host.Run(0.5f, 0.05f);
            Assert.True(me.IsStanding && !me.IsProno && animator.GetInteger("State") == 0);
            Assert.False(animator.GetBool("Jump_b") || me.transform.position.y > 0.1f);
        }

        [Fact]
        public void A4_dragging_the_touch_field_turns_the_player_and_tilts_the_camera()
        {
            Host.Step(0.05f);
            float yaw = me.transform.eulerAngles.y;
            Swipe(new Vector2(10, 0), 10);
            // Mathf.DeltaAngle gives the signed shortest turn, so a yaw crossing 360 still counts;
            // a 100 px right swipe must turn the player by more than 10 degrees.
            Assert.True(Mathf.DeltaAngle(yaw, me.transform.eulerAngles.y) > 10);
            // A 200 px upward swipe must raise Body_Vertical_f above 0.4 and set the rig height to
            // -2.2, with the main camera 2.2 below the rig to 3 decimal places.
            Swipe(new Vector2(0, 20), 10);
            CubeForCamera rig = me.CubeCamera.GetComponent<CubeForCamera>();
            Assert.True(animator.GetFloat("Body_Vertical_f") > 0.4f);
            Assert.Equal(-2.2f, rig.height, 3);
            Assert.Equal(rig.transform.position.y - 2.2f, scene.MainCamera.transform.position.y, 3);
        }

        [Fact]
        public void A5_sprint_runs_forward_until_toggled_off()
        {
            Host.Step(0.05f);
            Vector3 start = me.transform.position;
            me.SpeeeeedMoving();
            Host.Run(1f, 0.05f);
            // The travel along the player's forward axis over 1 s must lie between 10.5 and 12
            // units, with no joystick input at all.
            Assert.InRange(Vector3.Dot(me.transform.position - start, me.transform.forward), 10.5f, 12f);
            Assert.Equal(1.8f, animator.GetFloat("Speed_f"));
            Assert.True(moves.FootSteps.isPlaying);
            // A second call turns the sprint off: the button's Outline is disabled and the player
            // moves less than 0.01 in the next 0.5 s.
            me.SpeeeeedMoving();
            Vector3 stopped = me.transform.position;
            Host.Run(0.5f, 0.05f);
            Assert.True(!me.SpeeedButton.GetComponent<Outline>().enabled && Vector3.Distance(stopped, me.transform.position) < 0.01f);
        }

        [Fact]
        public void A6_crouch_button_crouches_out_of_axe_mode_and_lowers_the_camera_then_stands()
        {
            Host.Run(1.5f, 0.05f);
            // After 1.5 s the player is in axe mode, which crouching must leave.
            Assert.True(me.IsModeAxe);
            me.ChrosingButton();
            Assert.True(me.IsCroshing && !me.IsStanding && !me.IsModeAxe && animator.GetInteger("State") == 2);
            // Crouching lowers the camera cube from the standing (1.2, 2.5, -0.7) to (1.2, 1.5,
            // 0); the State values checked here are 0 standing, 2 crouching and 3 prone.
            Assert.Equal(new Vector3(1.2f, 1.5f, 0f), me.CubeCamera.transform.localPosition);
            me.ChrosingButton();
            Assert.True(me.IsStanding && animator.GetInteger("State") == 0);
            Assert.Equal(new Vector3(1.2f, 2.5f, -0.7f), me.CubeCamera.transform.localPosition);
        }

        [Fact]
        public void A7_prone_button_lies_down_and_a_second_press_stands()
        {
            Host.Step(0.05f);
            me.PronoButton();
            Assert.True(me.IsProno && !me.IsStanding && animator.GetInteger("State") == 3);
            // Lying down moves the camera cube to (1.2, 0.5, 0.9), lower than crouching and ahead
            // of the standing place.
            Assert.Equal(new Vector3(1.2f, 0.5f, 0.9f), me.CubeCamera.transform.localPosition);
            me.PronoButton();
            Assert.True(me.IsStanding && !me.IsProno && animator.GetInteger("State") == 0);
            Assert.Equal(new Vector3(1.2f, 2.5f, -0.7f), me.CubeCamera.transform.localPosition);
        }

        [Fact]
        public void A8_walking_into_a_zip_point_rides_the_line_to_its_end()
        {
            Host.Step(0.05f);
            ZipPointASc zip = GameObject.FindGameObjectWithTag("ZipPoint").GetComponent<ZipPointASc>();
            ChangeClothesAndOther clothes = me.GetComponent<ChangeClothesAndOther>();
            AudioSource zipSound = clothes.SoundsManager.GetComponent<SoundsSrcipt>().ZipLineLoop;
            Assert.False(clothes.ZipLineMagnatic.activeSelf);
            // A full push to the right walks the player until zip-line mode starts; the joystick
            // is then released, so the ride itself needs no input.
            Push(1, 0);
            MatchStartTests.RunUntil(() => me.IsZipLineMode, 5);
            Push(0, 0);
            Assert.True(Vector3.Distance(zip.StartPointA.transform.position, me.transform.position) < 2);
            Assert.True(clothes.ZipLineMagnatic.activeSelf && zipSound.isPlaying);
            MatchStartTests.RunUntil(() => !me.IsZipLineMode, 6);
            Vector3 end = zip.ZipLineTarget.transform.position;
            // Only x and z are compared, and Vector2's == allows a squared gap below 1e-10, so the
            // ride must end over the target's ground position whatever the height.
            Assert.Equal(new Vector2(end.x, end.z), new Vector2(me.transform.position.x, me.transform.position.z));
            Assert.False(clothes.ZipLineMagnatic.activeSelf || zipSound.isPlaying);
        }

        [Fact]
        public void A9_player_fallen_through_the_world_is_put_back_above_it()
        {
            Host.Step(0.05f);
            // The player is put 700 below ground; once it is back above -600 it must be at exactly
            // (1700, 40, 7350), x kept, height 40 and z moved 50 further.
            me.transform.position = new Vector3(1700, -700, 7300);
            MatchStartTests.RunUntil(() => me.transform.position.y > -600, 7);
            Assert.Equal(new Vector3(1700, 40, 7350), me.transform.position);
            Host.Run(3f, 0.05f);
            Assert.True(moves.controller.isGrounded);
        }

        [Fact]
        public void I1_low_sensitivity_is_saved_and_restored_after_a_restart()
        {
            // I2 shows that the saved settings are applied only after about 2 s, so each settings
            // test waits 2.1 s after building the scene.
            Host.Run(2.1f, 0.05f);
            me.SenLow();
            Assert.Equal(new Vector2(4, 7), new Vector2(moves.SenLeftRight, moves.SenUpDown));
            Assert.Equal("Low", PlayerPrefs.GetString("Sensitivity"));
            // Restart keeps PlayerPrefs, so the rebuilt player must read Low back and set the same
            // 4 and 7.
            Restart();
            Host.Run(2.1f, 0.05f);
            Assert.Equal(new Vector2(4, 7), new Vector2(moves.SenLeftRight, moves.SenUpDown));
        }

        [Fact]
        public void I2_low_quality_is_saved_and_restored_after_a_restart()
        {
            Host.Run(2.1f, 0.05f);
            me.QualityLow();
            Assert.True(QualitySettings.GetQualityLevel() == 1 && PlayerPrefs.GetString("Quality") == "Low");
            Restart();
            Terrain terrain = GameObject.FindGameObjectWithTag("Terrain").GetComponent<Terrain>();
            // The rebuilt scene starts at quality level 2 and switches to the saved level 1 only
            // after 2.1 s; low quality also turns off the terrain and its trees and foliage.
            Assert.Equal(2, QualitySettings.GetQualityLevel());
            Host.Run(2.1f, 0.05f);
            Assert.Equal(1, QualitySettings.GetQualityLevel());
            Assert.False(terrain.enabled || terrain.drawTreesAndFoliage);
        }

        [Fact]
        public void I3_hud_shows_the_health_after_a_hit_and_the_ping()
        {
            Host.Run(2.1f, 0.05f);
            Image bar = me.HEALTHbar.GetComponent<Image>();
            // Color32 channels are bytes, so 144 is about 0.56 alpha once cast to Color; at full
            // health the bar is white.
            Assert.Equal((Color)new Color32(255, 255, 255, 144), bar.color);
            // TakeDamagee is sent through photonView to all, buffered, with 0.5 and 0; after 2.1 s
            // the bar must be half filled and turned to the red (255, 73, 73, 218).
            me.photonView.RPC("TakeDamagee", PhotonTargets.AllBuffered, 0.5f, 0f);
            Host.Run(2.1f, 0.05f);
            Assert.Equal(0.5f, bar.fillAmount);
            Assert.Equal((Color)new Color32(255, 73, 73, 218), bar.color);
            Assert.Equal("0 ms", me.Ping.text);
        }

        [Fact]
        public void L1_on_OpenGLES3_a_terrain_part_shows_its_new_mesh_near_the_camera_and_hides_far()
        {
            ControlPartTerrien part = TerrainPartOn("OpenGLES3");
            // On OpenGLES3 the part supports the new terrain: its second mesh is active and the
            // old mesh's renderer is off.
            Assert.True(part.SupportNewTerrien && part.PartTerrien2.activeSelf);
            Assert.False(part.PartTerrien.GetComponent<MeshRenderer>().enabled);
            // Moving the player 700 along z and running 5.1 s takes the camera over 600 away, and
            // there all three pieces of the part are hidden.
            me.transform.position = part.transform.position + new Vector3(0, 0, 700);
            Host.Run(5.1f, 0.05f);
            Assert.True(Vector3.Distance(part.transform.position, scene.MainCamera.transform.position) > 600);
            Assert.False(part.PartTerrien.activeSelf || part.PartTerrien2.activeSelf || part.PartOtherIfHast.activeSelf);
        }

        [Fact]
        public void L1_without_the_new_terrain_the_old_mesh_turns_to_its_low_material_past_300_m()
        {
            ControlPartTerrien single = GameObject.Find("TerrainPart2").GetComponent<ControlPartTerrien>();
            // Clearing PartTerrien2 before the first frame turns TerrainPart2 into a part with
            // only the old mesh.
            single.PartTerrien2 = null;
            ControlPartTerrien part = TerrainPartOn("OpenGLES2");
            MeshRenderer mesh = part.PartTerrien.GetComponent<MeshRenderer>();
            // On OpenGLES2 part 3 keeps its old mesh shown with HighMa near the player; 400 away
            // it must switch to LowMa.
            Assert.False(part.SupportNewTerrien || part.PartTerrien2.activeSelf);
            Assert.True(mesh.enabled && mesh.material == part.HighMa);
            me.transform.position = part.transform.position + new Vector3(0, 0, 400);
            Host.Run(5.1f, 0.05f);
            Assert.True(mesh.enabled && mesh.material == part.LowMa);
            // A part with only the old mesh is checked too: it hides far from the camera and stops its plane check.
            Assert.False(single.PartTerrien.activeSelf || single.IsInvoking("CheckStartOnPlane"));
            // No NullReferenceException may be logged, so the cleared PartTerrien2 must be handled
            // without throwing.
            Assert.DoesNotContain(Host.Log, line => line.StartsWith("NullReferenceException"));
        }

        [Fact]
        public void L2_the_saved_outfit_is_put_on_when_the_player_starts()
        {
            // Saved before the first frame, so the player reads outfit 5 when it starts; item and
            // mask 5 must be on while item 19 and the chicken stay off.
            PlayerPrefs.SetInt("PlayerCharacter", 5);
            Host.Step(0.05f);
            ChangeClothesAndOther clothes = me.GetComponent<ChangeClothesAndOther>();
            Assert.True(clothes.selectorArr[5].activeSelf && clothes.Masks[5].activeSelf);
            Assert.False(clothes.selectorArr[19].activeSelf || clothes.Chicken.activeSelf);
        }

        [Fact]
        public void L3_a_hit_on_the_bot_shows_blood_and_a_damage_number_at_its_screen_point()
        {
            Host.Step(0.05f);
            // The player faces the bot and a frame passes before the hit, so the bot is in front
            // of the camera when its damage number is projected.
            me.transform.LookAt(scene.Bot.transform.position);
            Host.Step(0.05f);
            EfBlood blood = scene.Bot.GetComponent<EfBlood>();
            blood.BloodNowWeapon();
            Assert.True(blood.Blood.GetComponent<ParticleSystem>().isPlaying);
            DamageNumberSc number = scene.Bot.GetComponentInChildren<DamageNumberSc>();
            Assert.Equal(scene.Bot.transform.position + new Vector3(0, 5.3f, 0), number.transform.position);
            Host.Step(0.05f);
            // After one frame the number holds one of the values in the bot's Damagenub table and
            // its text shows that value.
            Assert.True(Array.IndexOf(blood.Damagenub, number.Damage) >= 0 && number.Te.text == number.Damage.ToString());
            Vector3 label = number.Textttt.transform.position;
            // The label must sit within 0.01 of the camera's screen projection of the number and
            // inside the screen bounds.
            Assert.True(Vector3.Distance(scene.MainCamera.WorldToScreenPoint(number.transform.position), label) < 0.01f);
            Assert.True(label.x > 0 && label.x < Screen.width && label.y > 0 && label.y < Screen.height);
            // A second hit while a number is shown still leaves only one, and half a second later
            // none is left.
            blood.BloodNowWeapon();
            Assert.Single(scene.Bot.GetComponentsInChildren<DamageNumberSc>());
            Host.Run(0.5f, 0.05f);
            Assert.Empty(scene.Bot.GetComponentsInChildren<DamageNumberSc>());
        }

        [Fact]
        public void L4_entering_a_dance_state_plays_its_music()
        {
            // Two states keyed on DanceNumber 3 and 5 are added with Dance3 and Dance5 behaviours;
            // setting the parameter and stepping a frame must start the matching music, and
            // switching to 5 must stop music 3.
            animator.AddState("Dance3", "DanceNumber", 3, ScriptableObject.CreateInstance<Dance3>());
            animator.AddState("Dance5", "DanceNumber", 5, ScriptableObject.CreateInstance<Dance5>());
            SoundsSrcipt sounds = me.GetComponent<WeaponLinker>().Sounds.GetComponent<SoundsSrcipt>();
            Host.Step(0.05f);
            animator.SetInteger("DanceNumber", 3);
            Host.Step(0.05f);
            Assert.True(sounds.DanceMusic3.isPlaying);
            animator.SetInteger("DanceNumber", 5);
            Host.Step(0.05f);
            Assert.True(sounds.DanceMusic5.isPlaying && !sounds.DanceMusic3.isPlaying);
        }
    }
}

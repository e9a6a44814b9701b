/*
 * Follows a match from the lobby countdown through boarding, the jump, the glide and landing,
 * checking the HUD, the camera, the plane and the zone at each stage. Each test builds its own
 * scene after resetting the host and the preferences. RunUntil steps 0.05 s at a time until a
 * condition holds or a time limit runs out, then asserts the condition. The static Land chains
 * three RunUntil calls: boarded, in the air, and back on the ground. ItemsTests and PropsTests
 * reuse both of them.
 */
using System;
using Example;
using UnityEngine;
using vec.royale;
using Xunit;

namespace Tests
{
    // The match from the lobby countdown to landing, on the example's match scene.
    public class MatchStartTests
    {
        readonly MatchScene scene;

        public MatchStartTests()
        {
            Host.Reset();
            PlayerPrefs.DeleteAll();
            scene = MatchScene.Build();
        }

        public static void RunUntil(Func<bool> done, float maxSeconds)
        {
            // The condition is checked before each step, so a condition that is already true costs
            // no step. A limit of 8 s allows about 160 steps.
            for (float t = 0; t < maxSeconds && !done(); t += 0.05f)
            {
                Host.Step(0.05f);
            }
            // A condition that is still false at the limit fails the test here instead of hanging
            // it.
            Assert.True(done());
        }

        void Board()
        {
            // 30 s covers the lobby: the room fills after about 1.5 s, a 9 s countdown follows,
            // then about 8 s of preparing, as F2 shows.
            RunUntil(() => scene.Me.IminPlane, 30);
        }

        void Land()
        {
            Land(scene);
        }

        // Boards the plane, rides to the automatic jump and glides down to the ground.
        public static void Land(MatchScene match)
        {
            // The limits are 30 s to board, 120 s for the automatic jump (which comes only once
            // the plane is past x 700, as F5 checks) and 120 s to glide down.
            RunUntil(() => match.Me.IminPlane, 30);
            RunUntil(() => match.Me.IjumpedAndImInAir, 120);
            RunUntil(() => !match.Me.IjumpedAndImInAir, 120);
        }

        [Fact]
        public void F1_player_starts_up_as_the_local_master_player()
        {
            // One step is enough for the player to be named Player1, registered as the local
            // instance and shown "Waiting Players". The log check makes sure one specific warning
            // text was never written.
            Host.Step(0.05f);
            Assert.Equal("Player1", scene.Me.name);
            Assert.Same(scene.Me.gameObject, PlayerSettingScriptNow.LocalPlayerInstance);
            Assert.Equal("Waiting Players", scene.Me.countdown.text);
            Assert.False(scene.AirPlane.activeSelf);
            Assert.Same(scene.MainCamera, Camera.main);
            Assert.True(GameObject.Find("CanvasBackgroundsLoading") == null);
            Assert.True(scene.State.IsStartCreateFaPlayer);
            Assert.DoesNotContain("Missing BullitFX !!!!", Host.Log);
        }

        [Fact]
        public void F2_countdown_starts_when_the_room_is_full_then_the_start_signal_comes()
        {
            // After 1.5 s the room is full at the default player count and the countdown reads 9
            // s.
            Host.Run(1.5f, 0.05f);
            Assert.Equal("MATCH STARTS IN <color=#FFFF2AFF>9</color> s", scene.Me.countdown.text);
            RunUntil(() => scene.Me.IsStartGame, 12);
            Assert.Equal("Preparing..", scene.Me.countdown.text);
            // Once the game starts, the room is closed and hidden from the lobby, so no one else
            // can join. The move to the plane follows about 8 s later.
            Assert.False(PhotonNetwork.room.IsOpen);
            Assert.False(PhotonNetwork.room.IsVisible);
            Assert.False(scene.Me.GONowToPlane);
            Host.Run(8.1f, 0.05f);
            Assert.True(scene.Me.GONowToPlane);
        }

        [Fact]
        public void F2_countdown_waits_until_the_set_number_of_players_is_in_the_room()
        {
            // The constructor's scene is dropped: the host is reset and the three-player
            // preference is set before a second scene is built. Five seconds later it is still
            // waiting.
            Host.Reset();
            PlayerPrefs.SetInt("count_players_to_start_game", 3);
            MatchScene two = MatchScene.Build();
            Host.Run(5f, 0.05f);
            Assert.Equal("Waiting Players", two.Me.countdown.text);
            Assert.False(two.Me.IsStartGame);
        }

        [Fact]
        public void F3_player_boards_the_plane()
        {
            // Before boarding, both the plane's route line and the fake map are hidden.
            Assert.False(GameObject.FindGameObjectWithTag("LinePlane").GetComponent<LinePlaneSc>().Line.activeSelf
                || GameObject.FindGameObjectWithTag("FakeMap").GetComponent<ActiveFaMap>().FakeMap.activeSelf);
            Board();
            Assert.True(scene.AirPlane.activeSelf);
            Assert.True(scene.AirPlane.GetComponent<MoveAirPlaneScr>().StartMove);
            Assert.False(scene.Me.Iscontrol);
            Assert.True(GameObject.FindGameObjectWithTag("LinePlane").GetComponent<LinePlaneSc>().Line.activeSelf);
            Assert.True(GameObject.FindGameObjectWithTag("FakeMap").GetComponent<ActiveFaMap>().FakeMap.activeSelf);
            // Boarding hides the scene for the flight, turns off the main camera and takes control
            // from the player. One step later the object named Gedar no longer exists.
            Assert.True(scene.State.IsHideAll);
            Assert.False(scene.MainCamera.enabled);
            Host.Step(0.05f);
            Assert.True(GameObject.Find("Gedar") == null);
            // Another player lands while this one is still on the plane: the fake players begin to drop out, one at a time.
            int fakes = scene.Me.FaIntPlay;
            UnityEngine.Object.FindObjectOfType<FxMandid>().GetComponent<PhotonView>().RPC("StartNages", PhotonTargets.All, true);
            Host.Run(2f, 0.05f);
            Assert.Equal(fakes - 1, scene.Me.FaIntPlay);
        }

        [Fact]
        public void F4_jump_button_shows_past_x_2500_and_jumps_out_of_the_plane()
        {
            Board();
            Assert.False(scene.Me.JumpButton.activeSelf);
            // The jump button appears only once the plane has reached x 2500 or less.
            RunUntil(() => scene.Me.JumpButton.activeSelf, 60);
            Assert.True(scene.AirPlane.transform.position.x <= 2500);
            scene.Me.Jump();
            Assert.True(scene.Me.IjumpedAndImInAir);
            Assert.False(scene.Me.IminPlane);
            // Jumping puts the player 10 units above the plane and turns the main camera back on,
            // with its culling distances multiplied by 10. The button hides one step later.
            Assert.Equal(scene.AirPlane.transform.position.y + 10, scene.Me.transform.position.y, 1);
            Assert.True(scene.MainCamera.enabled);
            Assert.Equal(10f, scene.MainCamera.GetComponent<PerLayerCulling>().distanceMultiplier);
            Host.Step(0.05f);
            Assert.False(scene.Me.JumpButton.activeSelf);
        }

        [Fact]
        public void F5_free_fall_opens_the_glider_below_500()
        {
            Board();
            RunUntil(() => scene.Me.IjumpedAndImInAir, 120);
            // Without jump being pressed, the player is dropped automatically, by the time the
            // plane is at x 700 or less.
            Assert.True(scene.AirPlane.transform.position.x <= 700);
            Assert.False(scene.Me.Glider.activeSelf);
            RunUntil(() => scene.Me.ImInGlider, 60);
            // The glider opens only below height 500, together with the Hanging animation.
            Assert.True(scene.Me.transform.position.y < 500);
            Assert.True(scene.Me.Glider.activeSelf);
            Assert.True(scene.Me.GetComponent<Animator>().GetBool("Hanging"));
        }

        [Fact]
        public void F6_landing_switches_to_ground_play()
        {
            Land();
            Assert.True(scene.Me.GetComponent<AnPlayer>().controller.isGrounded);
            Assert.False(scene.Me.Glider.activeSelf);
            Assert.False(scene.Me.Wind.activeSelf);
            Assert.False(GameObject.FindGameObjectWithTag("LinePlane").GetComponent<LinePlaneSc>().Line.activeSelf);
            Assert.True(scene.State.IsCanHidePartsMap);
            // Landing returns the camera to ground settings: culling multiplier 1 and far clip
            // plane 500.
            Assert.Equal(1f, scene.MainCamera.GetComponent<PerLayerCulling>().distanceMultiplier);
            Assert.Equal(500f, scene.MainCamera.farClipPlane);
            Assert.True(scene.Me.JumpPlayerinEarthButton1.activeSelf);
        }

        [Fact]
        public void F7_safe_zone_is_placed_and_shrinks_after_landing()
        {
            Land();
            Vector3 placed = scene.BlueZone.transform.localPosition;
            // The zone must have been moved off the origin by landing.
            Assert.NotEqual(Vector3.zero, placed);
            float size = scene.BlueZone.transform.localScale.x;
            // 30 s is 600 steps. Only the x scale is compared.
            Host.Run(30f, 0.05f);
            Assert.True(scene.BlueZone.transform.localScale.x < size);
        }

        [Fact]
        public void F8_alive_counter_counts_players_and_fake_players_and_the_feed_shows_kills()
        {
            Host.Run(2.1f, 0.05f);
            // The text is "ALIVE  " (with two spaces) followed by the number. The 2 + 1 counts the
            // two real players plus at least one fake player.
            int alive = int.Parse(scene.Me.AliveText.text.Substring("ALIVE  ".Length));
            Assert.True(alive >= 2 + 1);
            Land();
            Assert.True(scene.State.IsStartNagesPlayers);
            // The feed starts empty, so any text within 60 s of landing must be a single line of
            // the form "name killed name" or "name knocked name".
            RunUntil(() => scene.State.KillFeedText.text != "", 60);
            Assert.Matches("^.+ (killed|knocked) .+$", scene.State.KillFeedText.text);
        }

        [Fact]
        public void F13_map_button_shows_the_big_map_and_hides_the_minimap()
        {
            Host.Step(0.05f);
            Assert.False(scene.State.BigMap.activeSelf);
            scene.Me.MapButton();
            Assert.True(scene.State.BigMap.activeSelf);
            scene.Me.HideMineMap();
            Assert.False(scene.Me.MiniMap.activeSelf);
        }

        [Fact]
        public void F14_under_house_geometry_is_hidden_for_the_flight_and_removed_after_gliding()
        {
            // The under-house geometry is hidden within 2.5 s.
            Host.Run(2.5f, 0.05f);
            Assert.False(scene.UnderHouse.activeSelf);
            Board();
            RunUntil(() => scene.Me.IjumpedAndImInAir, 120);
            // About 12.5 s after the jump it is shown again, and it is then destroyed within 60 s,
            // which Unity's null comparison detects.
            Host.Run(12.5f, 0.05f);
            Assert.True(scene.UnderHouse.activeSelf);
            RunUntil(() => scene.UnderHouse == null, 60);
        }

        [Fact]
        public void H4_parachutists_leave_the_plane_and_fly_forward()
        {
            Board();
            // Parachutists are found by their clone name. One step after one appears, its Fly flag
            // is set, and over 4 s it moves more than 20 units.
            RunUntil(() => GameObject.Find("ManWithParashot(Clone)") != null, 60);
            GameObject man = GameObject.Find("ManWithParashot(Clone)");
            Host.Step(0.05f);
            Assert.True(man.GetComponent<Animator>().GetBool("Fly"));
            Vector3 start = man.transform.position;
            Host.Run(4f, 0.05f);
            Assert.True(Vector3.Distance(start, man.transform.position) > 20);
        }

        [Fact]
        public void A10_dragging_on_the_plane_turns_its_camera()
        {
            Board();
            // The yaw of the plane camera's rig is read before the drag for comparison.
            Transform rig = scene.AirPlane.GetComponent<PlaneAni>().cube.transform;
            float yaw = rig.eulerAngles.y;
            Host.PointerDown(scene.PlaneTouchField.gameObject, new Vector2(500, 500));
            Host.Step(0.05f);
            // The drag runs from (500, 500) in ten moves of (20, 10) to (700, 600), with a step
            // after each move so each one is processed.
            for (int i = 1; i <= 10; i++)
            {
                Host.Drag(scene.PlaneTouchField.gameObject, new Vector2(500 + i * 20, 500 + i * 10));
                Host.Step(0.05f);
            }
            Host.PointerUp(scene.PlaneTouchField.gameObject, new Vector2(700, 600));
            Assert.NotEqual(yaw, rig.eulerAngles.y);
            // Both the rig's yaw and the camera height must change; the height may no longer be
            // 140.
            Assert.NotEqual(140f, rig.GetComponent<CameraWorkAirPlane>().height);
        }
    }
}

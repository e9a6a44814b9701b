/*
 * Adds the control-related objects to the match scene and exercises them. AddControls moves the
 * local player's joystick tool onto a canvas that survives scene loads and hides each player's
 * outfits, masks and magnet. It also places one zip point and four terrain parts in a 2 by 2 grid.
 * PlayControls builds a match and feeds input through Host pointer, drag and key calls between
 * steps, printing positions, animator values and camera values. It then rebuilds the scene after
 * saving settings, to read them back. Finally it rebuilds once for each of two GRAPHICS_DEVICE
 * values to compare a terrain part at three distances, and restores the variable's earlier value
 * at the end.
 */
using System;
using UnityEngine;
using vec.royale;

namespace Example
{
    // The controls' part of the match scene: the on-screen controls placed on the screen, a zip line beside the lobby
    // and the map's terrain parts; PlayControls walks, jumps, looks, rides the zip line and checks settings and visuals.
    public partial class MatchScene
    {
        static partial void AddControls(MatchScene scene)
        {
            ControlsOnScreen(scene.Me);
            Undressed(scene.Me);
            // Other can be null, so only the local player is sure to exist here.
            if (scene.Other != null)
            {
                Undressed(scene.Other);
            }
            // The trigger stands on the ground at x 1680, z 7300. The ride starts 8 m above that
            // spot and ends 3 m up, 100 m away toward lower z.
            ZipLine(new Vector3(1680, 0, 7300), new Vector3(1680, 8, 7300), new Vector3(1680, 3, 7200));
            for (int i = 0; i < 4; i++)
            {
                // i % 2 picks x 500 or 1500 and i / 2 picks z 6500 or 7500. For example, i = 3
                // gives (1500, 0, 7500), the TerrainPart3 that PlayControls looks up later.
                TerrainPart("TerrainPart" + i, new Vector3(500 + 1000 * (i % 2), 0, 6500 + 1000 * (i / 2)));
            }
        }

        // The player's joysticks, buttons and touch field sit on a screen canvas: the move joystick's centre is a screen point.
        static void ControlsOnScreen(PlayerSettingScriptNow me)
        {
            GameObject canvas = new GameObject("CanvasControls");
            // DontDestroyOnLoad keeps the canvas, and the controls reparented under it, alive when
            // a new scene loads.
            UnityEngine.Object.DontDestroyOnLoad(canvas);
            me.JoyStickTool.transform.SetParent(canvas.transform);
            me.JoyStickTool.transform.position = Vector3.zero;
            // The move joystick gets a 200 px square centred on screen point (300, 300). Thumb
            // adds its offset to this centre: the walk's (70, 70) touches at (370, 370), inside
            // the 100 px half-size. The zip line's (100, 0) touches at (400, 300), right on the
            // edge.
            RectTransform area = me.GetComponent<JoystickSett>().MoveJoystick.gameObject.AddComponent<RectTransform>();
            area.position = new Vector3(300, 300, 0);
            area.sizeDelta = new Vector2(200, 200);
        }

        // The character's outfits, masks and zip-line magnet are hidden until ChangeClothees puts one on.
        static void Undressed(PlayerSettingScriptNow player)
        {
            ChangeClothesAndOther clothes = player.GetComponent<ChangeClothesAndOther>();
            // Masks is indexed with the same i, so it needs at least as many entries as
            // selectorArr.
            for (int i = 0; i < clothes.selectorArr.Length; i++)
            {
                clothes.selectorArr[i].SetActive(false);
                clothes.Masks[i].SetActive(false);
            }
            clothes.ZipLineMagnatic.SetActive(false);
        }

        // A zip point: walking into its trigger takes the player to StartPointA, and the line carries it to ZipLineTarget.
        static void ZipLine(Vector3 at, Vector3 start, Vector3 end)
        {
            GameObject point = Tagged("ZipPoint", "ZipPoint");
            point.transform.position = at;
            BoxCollider trigger = point.AddComponent<BoxCollider>();
            trigger.isTrigger = true;
            // The box is centred 2 m up and measures 3 by 4 by 3 m, so it covers the ground up to
            // 4 m high around the point. A player walking past at ground level enters it.
            trigger.center = new Vector3(0, 2, 0);
            trigger.size = new Vector3(3, 4, 3);
            ZipPointASc zip = point.AddComponent<ZipPointASc>();
            zip.StartPointA = new GameObject("StartPointA");
            zip.StartPointA.transform.position = start;
            zip.ZipLineTarget = new GameObject("ZipLineTarget");
            zip.ZipLineTarget.transform.position = end;
        }

        // A part of the map's terrain: the old mesh with its high and low materials, the new mesh and the objects on it.
        static void TerrainPart(string name, Vector3 at)
        {
            GameObject part = new GameObject(name);
            part.transform.position = at;
            ControlPartTerrien control = part.AddComponent<ControlPartTerrien>();
            control.PartTerrien = Blank("PartTerrien", part);
            control.HighMa = new Material(Shader.Find("Terrain High"));
            control.LowMa = new Material(Shader.Find("Terrain Low"));
            // Only the old mesh gets a renderer, and it starts with the high material.
            // PlayControls later prints this renderer's enabled flag and material name.
            control.PartTerrien.AddComponent<MeshRenderer>().material = control.HighMa;
            control.PartTerrien2 = Blank("PartTerrien2", part);
            control.PartOtherIfHast = Blank("PartOtherIfHast", part);
        }

        // Walk, jump, crouch, go prone, sprint, look around, ride the zip line, save the settings and see the visuals.
        public static void PlayControls()
        {
            MatchScene scene = Build("Player1", null);
            PlayerSettingScriptNow me = scene.Me;
            AnPlayer moves = me.GetComponent<AnPlayer>();
            JoystickSett controls = me.GetComponent<JoystickSett>();
            Animator animator = me.GetComponent<Animator>();
            // The scene runs 2.1 s before any input, and the walk starts from the position reached
            // after that.
            Host.Run(2.1f, 0.05f);

            Vector3 start = me.transform.position;
            // The finger goes down 70 px right and 70 px up from the joystick's centre, a diagonal
            // push. It stays down for 1 s until the release below.
            Thumb(controls.MoveJoystick.gameObject, true, new Vector2(70, 70));
            Host.Run(1f, 0.05f);
            Console.WriteLine("walk: moved " + Vector3.Distance(start, me.transform.position).ToString("0.0") + " m, IsMove " + animator.GetBool("IsMove")
                + ", Speed_f " + animator.GetFloat("Speed_f").ToString("0.00") + ", footsteps " + moves.FootSteps.isPlaying + " (pitch " + moves.FootSteps.pitch + ")");
            Thumb(controls.MoveJoystick.gameObject, false, Vector2.zero);
            Host.Run(0.5f, 0.05f);

            Thumb(controls.JumpButton.gameObject, true, Vector2.zero);
            float top = 0;
            // The jump button is released after the second step (i == 1). The loop runs 30 steps
            // of 0.05 s, 1.5 s in all, and keeps the highest y reached in top.
            for (int i = 0; i < 30; i++)
            {
                Host.Step(0.05f);
                top = Math.Max(top, me.transform.position.y);
                if (i == 1)
                {
                    Thumb(controls.JumpButton.gameObject, false, Vector2.zero);
                }
            }
            Console.WriteLine("jump: up to " + top.ToString("0.0") + " m, grounded again " + moves.controller.isGrounded + ", controller height " + moves.controller.height);

            // Crouch and then prone are pressed in turn; each print shows the animator's State and
            // where the camera cube moved to.
            me.ChrosingButton();
            Console.WriteLine("crouch: State " + animator.GetInteger("State") + ", camera " + me.CubeCamera.transform.localPosition);
            me.PronoButton();
            Console.WriteLine("prone: State " + animator.GetInteger("State") + ", camera " + me.CubeCamera.transform.localPosition);
            // Space is held for exactly one 0.05 s step and then released, to check what a jump
            // does from prone.
            Host.Key("space", true);
            Host.Step(0.05f);
            Host.Key("space", false);
            Host.Step(0.05f);
            Console.WriteLine("jump while prone: standing " + me.IsStanding + ", State " + animator.GetInteger("State") + ", still on the ground " + moves.controller.isGrounded);

            start = me.transform.position;
            // The second SpeeeeedMoving call comes after the 1 s run, so the printed distance
            // covers only that second.
            me.SpeeeeedMoving();
            Host.Run(1f, 0.05f);
            me.SpeeeeedMoving();
            Console.WriteLine("sprint: " + Vector3.Distance(start, me.transform.position).ToString("0.0") + " m in 1 s");

            float yaw = me.transform.eulerAngles.y;
            GameObject field = controls.TouchField.gameObject;
            // The finger goes down at (1000, 500) and is dragged ten times, 10 px right and 20 px
            // up each time. It is lifted at (1100, 700), the last drag point. DeltaAngle reports
            // the turn as a signed angle between -180 and 180 degrees.
            Host.PointerDown(field, new Vector2(1000, 500));
            for (int i = 1; i <= 10; i++)
            {
                Host.Drag(field, new Vector2(1000 + 10 * i, 500 + 20 * i));
                Host.Step(0.05f);
            }
            Host.PointerUp(field, new Vector2(1100, 700));
            Host.Step(0.05f);
            Console.WriteLine("look: turned " + Mathf.DeltaAngle(yaw, me.transform.eulerAngles.y).ToString("0") + " degrees, camera height " + me.CubeCamera.GetComponent<CubeForCamera>().height);

            Host.Run(1f, 0.05f);
            // The player faces yaw 180 and stands 20 m along x from the zip point. The joystick is
            // then pushed 100 px right of its centre.
            me.transform.rotation = Quaternion.Euler(0, 180, 0);
            me.transform.position = new Vector3(1700, 0, 7300);
            // The magnet's state is read before the ride so the print can show it before and
            // after.
            bool magnet = me.GetComponent<ChangeClothesAndOther>().ZipLineMagnatic.activeSelf;
            Thumb(controls.MoveJoystick.gameObject, true, new Vector2(100, 0));
            // Steps at most 200 times, 10 s in all, and stops as soon as IsZipLineMode turns true.
            for (int i = 0; i < 200 && !me.IsZipLineMode; i++)
            {
                Host.Step(0.05f);
            }
            Thumb(controls.MoveJoystick.gameObject, false, Vector2.zero);
            Console.WriteLine("zip line: on at " + me.transform.position + ", magnet " + magnet + " -> " + me.GetComponent<ChangeClothesAndOther>().ZipLineMagnatic.activeSelf);
            float ride = 0;
            // ride adds 0.05 for each step the player stays in zip-line mode, up to 10 s. Summing
            // floats drifts slightly, so it is printed to one decimal.
            for (; ride < 10 && me.IsZipLineMode; ride += 0.05f)
            {
                Host.Step(0.05f);
            }
            Console.WriteLine("zip line: off at " + me.transform.position + " after " + ride.ToString("0.0") + " s, magnet " + me.GetComponent<ChangeClothesAndOther>().ZipLineMagnatic.activeSelf);

            // Both settings change before Host.Reset. The rebuilt scene's AnPlayer values are
            // printed next to the "Sensitivity" and "Quality" prefs to show what the new scene
            // reads back.
            me.SenLow();
            me.QualityHigh();
            Host.Reset();
            scene = Build("Player1", null);
            Host.Run(2.1f, 0.05f);
            Console.WriteLine("restart: sensitivity " + scene.Me.GetComponent<AnPlayer>().SenLeftRight + "/" + scene.Me.GetComponent<AnPlayer>().SenUpDown
                + " (" + PlayerPrefs.GetString("Sensitivity") + "), quality level " + QualitySettings.GetQualityLevel() + " (" + PlayerPrefs.GetString("Quality") + ")");

            EfBlood blood = scene.Bot.GetComponent<EfBlood>();
            // The player turns toward the bot and one step runs before the blood call. The damage
            // number is then looked up among the bot's children.
            scene.Me.transform.LookAt(scene.Bot.transform.position);
            Host.Step(0.05f);
            blood.BloodNowWeapon();
            Host.Step(0.05f);
            DamageNumberSc number = scene.Bot.GetComponentInChildren<DamageNumberSc>();
            Console.WriteLine("hit the bot: blood " + blood.Blood.GetComponent<ParticleSystem>().isPlaying + ", damage number " + number.Te.text + " on screen at " + number.Textttt.transform.position);

            // The current value, which may be null, is kept so the final line can put it back
            // after the loop overwrites it.
            string device = Environment.GetEnvironmentVariable("GRAPHICS_DEVICE");
            foreach (string gpu in new[] { "OpenGLES3", "OpenGLES2" })
            {
                Environment.SetEnvironmentVariable("GRAPHICS_DEVICE", gpu);
                Host.Reset();
                scene = Build("Player1", null);
                Host.Step(0.05f);
                // IsCanHidePartsMap is switched on only after the rebuilt scene has run one step.
                scene.State.IsCanHidePartsMap = true;
                ControlPartTerrien part = GameObject.Find("TerrainPart3").GetComponent<ControlPartTerrien>();
                // The player is moved 100, 400 and 700 m along z from TerrainPart3. After 5.1 s at
                // each distance, the print shows whether the part, the old mesh's renderer and the
                // new mesh are active, and which material the old mesh has.
                foreach (float away in new[] { 100f, 400f, 700f })
                {
                    scene.Me.transform.position = part.transform.position + new Vector3(0, 0, away);
                    Host.Run(5.1f, 0.05f);
                    Console.WriteLine("terrain on " + gpu + ", camera " + away + " m away: part " + part.PartTerrien.activeSelf + ", old mesh " + part.PartTerrien.GetComponent<MeshRenderer>().enabled
                        + " (" + part.PartTerrien.GetComponent<MeshRenderer>().material.name + "), new mesh " + part.PartTerrien2.activeSelf);
                }
            }
            Environment.SetEnvironmentVariable("GRAPHICS_DEVICE", device);
        }

        // A finger down on (or up from) an on-screen control, at an offset from its centre.
        static void Thumb(GameObject control, bool down, Vector2 offset)
        {
            // The control's world position serves as its screen point, and the Vector2 cast drops
            // z. A zero offset presses at the centre.
            Vector2 at = (Vector2)control.transform.position + offset;
            if (down)
            {
                Host.PointerDown(control, at);
            }
            else
            {
                Host.PointerUp(control, at);
            }
        }
    }
}

/*
 * Drives the locally owned networked player. Update reads the RunAxis, LookAxis and JumpAxis
 * inputs to set footstep pitch, apply CharacterController gravity, jumps and gliding, yaw the
 * body, and pitch the upper body and camera cube. FixedUpdate moves the transform by stance, air
 * and glider state, and feeds the Animator's speed and move parameters. Start caches components
 * only when photonView.isMine, so on other clients the animator stays null and both loops return
 * early. Stance and mode flags come from PlayerSettingScriptNow. A jump shrinks the controller
 * capsule, and an Invoke restores it 0.6 seconds later.
 */
using UnityEngine;

namespace vec.royale
{ 
public class AnPlayer : Photon.MonoBehaviour
{
    [HideInInspector]
    public Vector2 RunAxis;
    [HideInInspector]
    public Vector2 LookAxis;
    [HideInInspector]
    public bool JumpAxis;
    public AudioSource FootSteps;

    /// <summary>
    /// Horizontal speed in units per second for the grounded CharacterController moveDirection.
    /// </summary>
    float speed = 5;

    /// <summary>
    /// Jumps set moveDirection.y to this minus 8, giving 17 units per second upward.
    /// </summary>
    float jumpFloatSpeed = 25.0f;
    public float gravity = 30.0f;
    /// <summary>
    /// Extra downward acceleration, applied with a second Move, while IsSpeeeeedMoving is set.
    /// </summary>
    public float gravity2 = 30.0f;
    /// <summary>
    /// Subtracted from moveDirection.y while gliding, so at -70 vertical speed rises by 70 per
    /// second. FalseOnceonly switches it to 7 one second after gliding starts, and after that the
    /// glider sinks slowly.
    /// </summary>
    public float gravityGlider = -70.0f;
    Vector3 moveDirection = Vector3.zero;

    float counm = 0.5f;
    private Animator animator;

    /// <summary>
    /// Camera cube component whose height follows rotX; Start looks it up from cube.
    /// </summary>
    public CubeForCamera CW;

    private float rotY;
    /// <summary>
    /// Pitch in degrees. Update keeps it in -50..40 and narrows it further by stance before it
    /// drives the camera height.
    /// </summary>
    private float rotX;

    bool IsPlaySoun;

    public GameObject cube;

    private PlayerSettingScriptNow playerSetting;
    public CharacterController controller ;


    public float mouseSensitivity = 100f;
    public float clampAngle = 80f;

    /// <summary>
    /// Smoothed yaw in degrees, applied to the transform every Update.
    /// </summary>
    private float turnStep;
    private float lookX;

    private float mouseY;
    public float SenLeftRight = 15f;
    public float SenUpDown = 14f;
    private float turnSensitivity;

    public float z;
    public float x;

    /// <summary>
    /// SmoothDamp velocity state; it must persist between frames for the damping to work.
    /// </summary>
    private float turnStepVelocity;
    private float rotXVelocity;

    public float skinWidth;
    public float radius;
    public float height;


    bool once = true;


    bool IsChickenMode;
    bool OnceForChickenMode;

    /// <summary>
    /// Guards the one-time Invoke of FalseOnceonly. Nothing here sets it back to true, so
    /// gravityGlider switches to 7 only once per component lifetime.
    /// </summary>
    bool OnceOnly = true;

    float JumpRate = 1f;
    float NextTimeForJump;

    float smoshrox;

    private WeaponLinker weaponLinker;

    private void Start()
    {
        // Components are cached only for the owned instance. Remote copies keep a null animator,
        // which makes Update and FixedUpdate exit.
        if (photonView.isMine)
        {
            playerSetting = GetComponent<PlayerSettingScriptNow>();
            CW = cube.GetComponent<CubeForCamera>();

            Vector3 rot = transform.localRotation.eulerAngles;


            rotY = rot.y;
            rotX = rot.x;

            animator = GetComponent<Animator>();



            if (!animator)
            {
                Debug.LogError("PlayerAnimatorManager is Missing Animator Component", this);
            }


            controller = GetComponent<CharacterController>();

            controller.radius = 0.91f;
            controller.height = 4.67f;


            weaponLinker = gameObject.GetComponent<WeaponLinker>();
        }
        
    }
    /// <summary>
    /// Invoked 0.6 seconds after a jump made without a weapon. It clears the Jump_b trigger and
    /// restores the full capsule that the jump shrank.
    /// </summary>
    void ResetJump()
    {
        animator.ResetTrigger("Jump_b");
        controller.skinWidth = 0.08f;
        controller.radius = 0.91f;
        controller.height = 4.07f;
    }

    /// <summary>
    /// Same capsule restore, used when a weapon is held; it leaves the Jump_b trigger untouched.
    /// </summary>
    void ResetJumpforother()
    {
        controller.skinWidth = 0.08f;
        controller.radius = 0.91f;
        controller.height = 4.07f;
    }

    /// <summary>
    /// Invoked once, one second after gliding first starts, to turn the glider's upward push into a
    /// slow descent.
    /// </summary>
    void FalseOnceonly()
    {
        gravityGlider = 7;
    }

    bool walkToggled;
    void Update()
    {
        // Remote players return here while connected; when offline, the animator check below
        // decides.
        if(!photonView.isMine && PhotonNetwork.connected == true)
        {
            return;
        }
        if (!animator)
        {
            return;
        }

        // W toggles an auto-walk animation state. While it is on, Speed_f is forced to 0.8 every
        // frame, though FixedUpdate may overwrite it.
        if (Input.GetKeyDown(KeyCode.W))
        {
            if (walkToggled == false)
            {
                walkToggled = true;
            }
            else
            {
                walkToggled = false;
            }
        }

        if (walkToggled == true)
        {
            animator.SetFloat("Speed_f", 0.8f);
        }
        // Normal movement path; the else branch handles zip-line mode.
        if (playerSetting.IsZipLineMode == false)
        {
            // Footstep tempo is picked by mode in priority order: axe 1.95, standing 2.1 (1.75
            // when the weapon slows walking), crouching 1.65, otherwise 0.8. Chicken form mutes
            // the source instead.
            if (FootSteps.isPlaying == true)
            {
                if (playerSetting.IsChicken == false)
                {
                    IsPlaySoun = true;
                    if (playerSetting.IsModeAxe == true)
                    {
                        FootSteps.pitch = 1.95f;
                    }
                    else if (playerSetting.IsStanding == true)
                    {
                        if(weaponLinker.IWalkSlow == false)
                        {
                            FootSteps.pitch = 2.1f;
                        }
                        else
                        {
                            FootSteps.pitch = 1.75f;
                        }
                    }
                    else if (playerSetting.IsCroshing == true)
                    {
                        FootSteps.pitch = 1.65f;
                    }
                    else
                    {
                        FootSteps.pitch = 0.8f;
                    }

                    if (FootSteps.mute == true)
                    {
                        FootSteps.mute = false;
                    }
                }
                else
                {
                    FootSteps.mute = true;
                }
            }

            if (playerSetting.Iscontrol == true)
            {
                if (playerSetting.IjumpedAndImInAir == false && controller.isGrounded == true)
                {
                    // Dead zone of 0.2 on either axis; RunAxis (0.1, 0.3) counts as moving because
                    // y exceeds it.
                    if (RunAxis.x > 0.2f || RunAxis.x < -0.2f || RunAxis.y > 0.2f || RunAxis.y < -0.2f)
                    {
                        if (FootSteps.isPlaying == false)
                        {
                            FootSteps.Play();
                        }

                        if (playerSetting.IsSpeeeeedMoving == true)
                        {
                            playerSetting.SpeeeeedMoving();
                        }

                    }
                    else
                    {
                        // While sprinting, footsteps keep playing even with the stick released.
                        if (playerSetting.IsSpeeeeedMoving == false)
                        {
                            FootSteps.Stop();
                        }
                    }

                    if (playerSetting.IsSpeeeeedMoving == true && FootSteps.isPlaying == false)
                    {
                        FootSteps.Play();
                    }
                }

                if (controller.isGrounded)
                {
                    animator.ResetTrigger("Jump_b");



                    animator.SetTrigger("Grounded");

                    // Recomputed only on the ground, so in the air the horizontal moveDirection
                    // keeps its take-off value and only y changes under gravity.
                    moveDirection = new Vector3(RunAxis.x, 0, RunAxis.y);
                    // Converts stick input to world space along the player's facing; RunAxis (0,1)
                    // with speed 5 gives 5 units per second forward.
                    moveDirection = transform.TransformDirection(moveDirection);
                    moveDirection *= speed;


                    if (Input.GetKey("space") || JumpAxis == true)
                    {

                        FootSteps.Stop();

                        // Only a standing player actually jumps; crouching or prone players go
                        // through their button handlers instead.
                        if (playerSetting.IsStanding == true)
                        {
                            animator.SetFloat("Speed_f", 0);
                            if (playerSetting.IsModeWeapon == false)
                            {
                                // The reset has to be scheduled because the capsule is shrunk just
                                // below. The method chosen decides whether Jump_b is also cleared.
                                Invoke("ResetJump", 0.6f);
                            }
                            else
                            {
                                Invoke("ResetJumpforother", 0.6f);
                            }

                            // Shrinks the capsule while airborne.
                            controller.skinWidth = 1;
                            controller.radius = 0.33f;
                            controller.height = 1.08f;


                            animator.SetTrigger("Jump_b");
                            // Vertical speed 25 - 8 = 17; with gravity 30 it drops back to zero
                            // after about 0.57 seconds.
                            moveDirection.y = jumpFloatSpeed -8;
                            animator.ResetTrigger("Grounded");
                        }
                        else if (playerSetting.IsCroshing == true)
                        {
                            playerSetting.ChrosingButton();
                        }
                        else if (playerSetting.IsProno == true)
                        {
                            playerSetting.PronoButton();
                        }
                    }
                }
            }
            // Gravity accumulates every frame outside the glider. On the ground y was just set to
            // 0, so each frame adds only a small downward step.
            if (playerSetting.ImInGlider == false)
            {
                moveDirection.y -= gravity * Time.deltaTime;
                controller.Move(moveDirection * Time.deltaTime);
            }

            // While sprinting, the controller moves a second time this frame with gravity2 added,
            // so vertical speed falls by both gravities.
            if (playerSetting.IsSpeeeeedMoving == true)
            {
                moveDirection.y -= gravity2 * Time.deltaTime;
                controller.Move(moveDirection * Time.deltaTime);
            }
        }
        else
        {
            // On a zip line the animator is held in its grounded state, and jump input detaches
            // the player.
            animator.ResetTrigger("Jump_b");
            animator.SetTrigger("Grounded");


            if (JumpAxis == true)
            {
                playerSetting.DisableZipLine();
            }
        }


        if (playerSetting.Iscontrol == true)
        {
            // Glider movement runs only when airborne, off the zip line and in the glider.
            if (playerSetting.IsZipLineMode == false && controller.isGrounded == false && playerSetting.ImInGlider == true)
            {
                if (playerSetting.IsSpeeeeedMoving == true)
                {
                    playerSetting.SpeeeeedMoving();
                }


                if (OnceOnly == true)
                {
                    Invoke("FalseOnceonly", 1f);
                    OnceOnly = false;
                }

                // With gravityGlider at -70 this raises vertical speed; after the switch to 7 it
                // lowers it by 7 per second.
                moveDirection.y -= gravityGlider * Time.deltaTime;
                controller.Move(moveDirection * Time.deltaTime);
            }



            //Mouse movevements
            lookX = Mathf.Clamp(LookAxis.x,-19,18);

            // lookX was clamped to -19..18 just above. Scope view uses 30 percent of SenLeftRight
            // (15 gives 4.5). Otherwise a nonzero lookX smaller than 4 in size uses SenLeftRight -
            // 4.5 (10.5) for finer aim, and larger values use the full 15.
            if (playerSetting.DisplayScope == true)
            {
                turnSensitivity = SenLeftRight * 0.3f;
            }
            else
            {
                if (lookX > 0 && lookX < 4 || lookX < 0 && lookX > -4)
                {
                    turnSensitivity = SenLeftRight - 4.5f;
                }
                else
                {
                    turnSensitivity = SenLeftRight;
                }
            }

            // Smooths the per-frame yaw over 0.1 seconds; lookX 10, deltaTime 0.02 and sensitivity
            // 15 target a 3 degree turn this frame.
            turnStep = Mathf.SmoothDamp(turnStep, (lookX * Time.deltaTime * (turnSensitivity)), ref turnStepVelocity, 0.1f);

            transform.Rotate(0, turnStep, 0);

            // Inverted, so positive look y lowers rotX.
            mouseY = -LookAxis.y;
            // The first argument is read before the += runs. SmoothDamp therefore eases from the
            // old rotX toward the old value plus the input step, and its result overwrites the
            // intermediate assignment.
            rotX = Mathf.SmoothDamp(rotX, (rotX += (mouseY * SenUpDown  *Time.deltaTime)), ref rotXVelocity, 0.1f);



            if (rotX > 40)
            {
                rotX = 40;
            }

            if (rotX < -50)
            {
                rotX = -50;
            }

            // Maps pitch to the blend value: rotX -50 gives 1, 0 gives 0, and 40 gives -0.8.
            animator.SetFloat("Body_Vertical_f", -rotX / 50);

            if (playerSetting.CanMoveScreen == true)
            {
                if (CW != null)
                {
                    if (playerSetting.IjumpedAndImInAir == true)
                    {
                        // In the air the camera follows a third of the pitch; 30 gives 10,
                        // matching ImInAir.
                        CW.height = rotX / 3f;
                    }
                    else
                    {
                        if (playerSetting.IsProno == false)
                        {
                            // When not prone, the downward look is limited to -22, so height goes
                            // no lower than -2.2. Because rotX itself is clamped, the limit
                            // carries into the next frame.
                            if(rotX <= -22)
                            {
                                rotX = -22;
                            }
                            CW.height = rotX / 10f;
                        }
                        else
                        {


                            // Prone narrows pitch to -18..28 and scales it by 1/20, so height
                            // ranges from -0.9 to 1.4.
                            if(rotX <= -18)
                            {
                                rotX = -18;
                            }
                            if(rotX > 28)
                            {
                                rotX = 28;

                            }

                            CW.height = rotX / 20f;
                        }
                    }
                }
            }

        }
    }

    private void FixedUpdate()
    {
        if (!photonView.isMine && PhotonNetwork.connected == true)
        {
            return;
        }
        if (!animator)
        {
            return;
        }


        if (playerSetting.Iscontrol == true)
        {
            if (playerSetting.IsZipLineMode == false)
            {
                // Sprint jump, gated on the Animator's Grounded parameter rather than the
                // controller. The steps mirror the grounded jump in Update.
                if (JumpAxis == true && playerSetting.IsSpeeeeedMoving == true && animator.GetBool("Grounded") == true)
                {
                    FootSteps.Stop();

                    if (playerSetting.IsStanding == true)
                    {
                        if (playerSetting.IsModeWeapon == false)
                        {
                            Invoke("ResetJump", 0.6f);
                        }
                        else
                        {
                            Invoke("ResetJumpforother", 0.6f);
                        }

                        controller.skinWidth = 1;
                        controller.radius = 0.33f;
                        controller.height = 1.08f;


                        animator.SetTrigger("Jump_b");
                        moveDirection.y = jumpFloatSpeed -8;
                        animator.ResetTrigger("Grounded");
                    }
                    else if (playerSetting.IsCroshing == true)
                    {
                        playerSetting.ChrosingButton();
                    }
                    else if (playerSetting.IsProno == true)
                    {
                        playerSetting.PronoButton();
                    }
                }

                //smooth move
                z = RunAxis.y * Time.deltaTime * 40;
                // Per-step offsets. With a 0.02 second fixed step, full forward gives z 0.8 and
                // full strafe gives x 1.0, so the 0.16 threshold below needs at least 0.2 forward
                // or 0.16 sideways input.
                x = RunAxis.x * Time.deltaTime * 50;


                // Every fifth rendered frame this updates IsMove, enlarging the crosshair to 1.5
                // while moving and resetting it to 1 when idle. While sprinting, the idle reset is
                // skipped.
                if (Time.frameCount % 5 == 0)
                {
                    if (z == 0 && x == 0)
                    {
                        if (playerSetting.IsSpeeeeedMoving == false)
                        {
                            animator.SetBool("IsMove", false);
                            playerSetting.GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1, 1);
                        }
                    }
                    else
                    {
                        animator.SetBool("IsMove", true);
                        playerSetting.GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1.5f, 1.5f);
                    }
                }



                // Airborne movement uses larger multipliers: 1.1 normally and 1.7 in the glider.
                if (playerSetting.IjumpedAndImInAir == true)
                {
                    if (playerSetting.ImInGlider == false)
                    {

                        if (z >= 0.16f || z <= -0.16f || x >= 0.16f || x <= -0.16f)

                        {
                            transform.Translate(0, 0, z * 1.1f);
                            transform.Translate(x * 1.1f, 0, 0);

                            animator.SetFloat("Speed_f", z * 2);
                            animator.SetFloat("leftright", -x);
                        }
                        else
                        {
                            // With no input the player still drifts forward at 5.1 units per
                            // second.
                            transform.Translate(0, 0, (5.1f * Time.deltaTime));
                            animator.SetFloat("Speed_f", 0);
                            animator.SetFloat("leftright", 0);
                        }
                    }

                    else
                    {

                        if (z >= 0.16f || z <= -0.16f || x >= 0.16f || x <= -0.16f)

                        {
                            transform.Translate(0, 0, z * 1.7f);
                            transform.Translate(x * 1.7f, 0, 0);

                            animator.SetFloat("Speed_f", z * 2);
                        }
                        else
                        {
                            animator.SetFloat("Speed_f", 0);
                        }

                    }
                }
                else
                {
                    if (playerSetting.IsChicken == false)
                    {
                        if (playerSetting.IsModeAxe == true)
                        {
                            // Grounded divisors slow each stance: axe z/10 and x/15, standing
                            // x/12, crouching and chicken z/15 and x/18, prone 25 on both axes.
                            if (z >= 0.16f || z <= -0.16f || x >= 0.16f || x <= -0.16f)
                            {
                                transform.Translate(0, 0, z / 10);
                                transform.Translate(x / 15, 0, 0);
                            }
                        }
                        else
                        {
                            if (playerSetting.IsStanding == true)
                            {
                                if (z >= 0.16f || z <= -0.16f || x >= 0.16f || x <= -0.16f)
                                {
                                    // Forward standing steps are capped: any z over 0.1 moves
                                    // exactly 0.099375. Backward moves use z/8, so z -0.8 gives
                                    // -0.1.
                                    if(z > 0.1f)
                                    {
                                        transform.Translate(0, 0, 0.099375f);
                                    }
                                    else
                                    {
                                        transform.Translate(0, 0, z / 8);
                                    }

                                    transform.Translate(x / 12, 0, 0);
                                }
                            }
                            else if (playerSetting.IsCroshing == true)
                            {
                                if (z >= 0.16f || z <= -0.16f || x >= 0.16f || x <= -0.16f)
                                {
                                    transform.Translate(0, 0, z / 15);
                                    transform.Translate(x / 18, 0, 0);
                                }
                            }
                            else if (playerSetting.IsProno == true)
                            {
                                if (z >= 0.16f || z <= -0.16f || x >= 0.16f || x <= -0.16f)
                                {
                                    transform.Translate(0, 0, z / 25);
                                    transform.Translate(x / 25, 0, 0);
                                }
                            }
                        }
                    }
                    else
                    {
                        if (z >= 0.16f || z <= -0.16f || x >= 0.16f || x <= -0.16f)
                        {
                            transform.Translate(0, 0, z / 15);
                            transform.Translate(x / 18, 0, 0);
                        }
                    }

                    if (playerSetting.IsSpeeeeedMoving == false)
                    {
                        if (z >= 0.16f || z <= -0.16f || x >= 0.16f || x <= -0.16f)
                        {
                            // Speed_f is twice z, so full forward at a 0.02 step gives 1.6;
                            // leftright is the negated strafe.
                            animator.SetFloat("Speed_f", z *2);
                            animator.SetFloat("leftright", -x);

                        }
                        else
                        {
                            animator.SetFloat("Speed_f", 0);
                            animator.SetFloat("leftright", 0);
                        }



                        // Repeats the IsMove and crosshair update for the grounded, non-sprinting
                        // case.
                        if (Time.frameCount % 5 == 0)
                        {
                            if (z == 0 && x == 0)
                            {
                                animator.SetBool("IsMove", false);
                                playerSetting.GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
                            }
                            else
                            {
                                animator.SetBool("IsMove", true);
                                playerSetting.GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1.5f, 1.5f);
                            }
                        }
                    }
                }
            }
            else
            {
                animator.ResetTrigger("Jump_b");
                animator.SetTrigger("Grounded");


                if (JumpAxis == true)
                {
                    playerSetting.DisableZipLine();
                }
            }
        }
    }



    /// <summary>
    /// Sets the look state to its airborne pose: pitch 30, camera height 10 (the value rotX/3 gives
    /// in Update) and a neutral body blend. It needs CW and animator set, which happens only on the
    /// owned instance after Start.
    /// </summary>
    public void ImInAir()
    {
        rotX = 30;
        CW.height = 10;
        animator.SetFloat("Body_Vertical_f", 0);
    }
    }
}

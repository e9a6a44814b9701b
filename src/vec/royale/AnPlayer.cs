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

    float speed = 5;

    float jumpFloatSpeed = 25.0f;
    public float gravity = 30.0f;
    public float gravity2 = 30.0f;
    public float gravityGlider = -70.0f;
    Vector3 moveDirection = Vector3.zero;

    float counm = 0.5f;
    private Animator animator;

    public CubeForCamera CW;

    private float rotY;
    private float rotX;

    bool IsPlaySoun;

    public GameObject cube;

    private PlayerSettingScriptNow TW;
    public CharacterController controller ;


    public float mouseSensitivity = 100f;
    public float clampAngle = 80f;

    private float xx2;
    private float xx2smoth;

    private float mouseY;
    public float SenLeftRight = 15f;
    public float SenUpDown = 14f;
    private float SenLeftRightWhaaat;

    public float z;
    public float x;

    private float Idontknow;
    private float Idontknow2;

    public float skinWidth;
    public float radius;
    public float height;


    bool once = true;


    bool IsChickenMode;
    bool OnceForChickenMode;

    bool OnceOnly = true;

    float JumpRate = 1f;
    float NextTimeForJump;

    float smoshrox;

    private WeaponLinker Wl;

    private void Start()
    {
        if (photonView.isMine)
        {
            TW = GetComponent<PlayerSettingScriptNow>();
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


            Wl = gameObject.GetComponent<WeaponLinker>();
        }
        
    }
    void ResetJump()
    {
        animator.ResetTrigger("Jump_b");
        controller.skinWidth = 0.08f;
        controller.radius = 0.91f;
        controller.height = 4.07f;
    }

    void ResetJumpforother()
    {
        controller.skinWidth = 0.08f;
        controller.radius = 0.91f;
        controller.height = 4.07f;
    }

    void FalseOnceonly()
    {
        gravityGlider = 7;
    }

    bool y;
    void Update()
    {
        if(!photonView.isMine && PhotonNetwork.connected == true)
        {
            return;
        }
        if (!animator)
        {
            return;
        }

        if (Input.GetKeyDown(KeyCode.W))
        {
            if (y == false)
            {
                y = true;
            }
            else
            {
                y = false;
            }
        }

        if (y == true)
        {
            animator.SetFloat("Speed_f", 0.8f);
        }
        if (TW.IsZipLineMode == false)
        {
            if (FootSteps.isPlaying == true)
            {
                if (TW.IsChicken == false)
                {
                    IsPlaySoun = true;
                    if (TW.IsModeAxe == true)
                    {
                        FootSteps.pitch = 1.95f;
                    }
                    else if (TW.IsStanding == true)
                    {
                        if(Wl.IWalkSlow == false)
                        {
                            FootSteps.pitch = 2.1f;
                        }
                        else
                        {
                            FootSteps.pitch = 1.75f;
                        }
                    }
                    else if (TW.IsCroshing == true)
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

            if (TW.Iscontrol == true)
            {
                if (TW.IjumpedAndImInAir == false && controller.isGrounded == true)
                {
                    if (RunAxis.x > 0.2f || RunAxis.x < -0.2f || RunAxis.y > 0.2f || RunAxis.y < -0.2f)
                    {
                        if (FootSteps.isPlaying == false)
                        {
                            FootSteps.Play();
                        }

                        if (TW.IsSpeeeeedMoving == true)
                        {
                            TW.SpeeeeedMoving();
                        }

                    }
                    else
                    {
                        if (TW.IsSpeeeeedMoving == false)
                        {
                            FootSteps.Stop();
                        }
                    }

                    if (TW.IsSpeeeeedMoving == true && FootSteps.isPlaying == false)
                    {
                        FootSteps.Play();
                    }
                }

                if (controller.isGrounded)
                {
                    animator.ResetTrigger("Jump_b");



                    animator.SetTrigger("Grounded");

                    moveDirection = new Vector3(RunAxis.x, 0, RunAxis.y);
                    moveDirection = transform.TransformDirection(moveDirection);
                    moveDirection *= speed;


                    if (Input.GetKey("space") || JumpAxis == true)
                    {

                        FootSteps.Stop();

                        if (TW.IsStanding == true)
                        {
                            animator.SetFloat("Speed_f", 0);
                            if (TW.IsModeWeapon == false)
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
                        else if (TW.IsCroshing == true)
                        {
                            TW.ChrosingButton();
                        }
                        else if (TW.IsProno == true)
                        {
                            TW.PronoButton();
                        }
                    }
                }
            }
            if (TW.ImInGlider == false)
            {
                moveDirection.y -= gravity * Time.deltaTime;
                controller.Move(moveDirection * Time.deltaTime);
            }

            if (TW.IsSpeeeeedMoving == true)
            {
                moveDirection.y -= gravity2 * Time.deltaTime;
                controller.Move(moveDirection * Time.deltaTime);
            }
        }
        else
        {
            animator.ResetTrigger("Jump_b");
            animator.SetTrigger("Grounded");


            if (JumpAxis == true)
            {
                TW.DisableZipLine();
            }
        }


        if (TW.Iscontrol == true)
        {
            if (TW.IsZipLineMode == false && controller.isGrounded == false && TW.ImInGlider == true)
            {
                if (TW.IsSpeeeeedMoving == true)
                {
                    TW.SpeeeeedMoving();
                }


                if (OnceOnly == true)
                {
                    Invoke("FalseOnceonly", 1f);
                    OnceOnly = false;
                }

                moveDirection.y -= gravityGlider * Time.deltaTime;
                controller.Move(moveDirection * Time.deltaTime);
            }



            //Mouse movevements
            xx2smoth = Mathf.Clamp(LookAxis.x,-19,18);

            if (TW.DisplayScope == true)
            {
                SenLeftRightWhaaat = SenLeftRight * 0.3f;
            }
            else
            {
                if (xx2smoth > 0 && xx2smoth < 4 || xx2smoth < 0 && xx2smoth > -4)
                {
                    SenLeftRightWhaaat = SenLeftRight - 4.5f;
                }
                else
                {
                    SenLeftRightWhaaat = SenLeftRight;
                }
            }

            xx2 = Mathf.SmoothDamp(xx2, (xx2smoth * Time.deltaTime * (SenLeftRightWhaaat)), ref Idontknow, 0.1f);

            transform.Rotate(0, xx2, 0);

            mouseY = -LookAxis.y;
            rotX = Mathf.SmoothDamp(rotX, (rotX += (mouseY * SenUpDown  *Time.deltaTime)), ref Idontknow2, 0.1f);



            if (rotX > 40)
            {
                rotX = 40;
            }

            if (rotX < -50)
            {
                rotX = -50;
            }

            animator.SetFloat("Body_Vertical_f", -rotX / 50);

            if (TW.CanMoveScreen == true)
            {
                if (CW != null)
                {
                    if (TW.IjumpedAndImInAir == true)
                    {
                        CW.height = (float)rotX / 3f;
                    }
                    else
                    {
                        if (TW.IsProno == false)
                        {
                            if(rotX <= -22)
                            {
                                rotX = -22;
                            }
                            CW.height = (float)rotX / 10f;
                        }
                        else
                        {


                            if(rotX <= -18)
                            {
                                rotX = -18;
                            }
                            if(rotX > 28)
                            {
                                rotX = 28;

                            }

                            CW.height = (float)rotX / 20f;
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


        if (TW.Iscontrol == true)
        {
            if (TW.IsZipLineMode == false)
            {
                if (JumpAxis == true && TW.IsSpeeeeedMoving == true && animator.GetBool("Grounded") == true)
                {
                    FootSteps.Stop();

                    if (TW.IsStanding == true)
                    {
                        if (TW.IsModeWeapon == false)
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
                    else if (TW.IsCroshing == true)
                    {
                        TW.ChrosingButton();
                    }
                    else if (TW.IsProno == true)
                    {
                        TW.PronoButton();
                    }
                }

                //smooth move
                z = RunAxis.y * Time.deltaTime * 40;
                x = RunAxis.x * Time.deltaTime * 50;


                if (Time.frameCount % 5 == 0)
                {
                    if (z == 0 && x == 0)
                    {
                        if (TW.IsSpeeeeedMoving == false)
                        {
                            animator.SetBool("IsMove", false);
                            TW.GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1, 1);
                        }
                    }
                    else
                    {
                        animator.SetBool("IsMove", true);
                        TW.GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1.5f, 1.5f);
                    }
                }



                if (TW.IjumpedAndImInAir == true)
                {
                    if (TW.ImInGlider == false)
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
                    if (TW.IsChicken == false)
                    {
                        if (TW.IsModeAxe == true)
                        {
                            if (z >= 0.16f || z <= -0.16f || x >= 0.16f || x <= -0.16f)
                            {
                                transform.Translate(0, 0, z / 10);
                                transform.Translate(x / 15, 0, 0);
                            }
                        }
                        else
                        {
                            if (TW.IsStanding == true)
                            {
                                if (z >= 0.16f || z <= -0.16f || x >= 0.16f || x <= -0.16f)
                                {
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
                            else if (TW.IsCroshing == true)
                            {
                                if (z >= 0.16f || z <= -0.16f || x >= 0.16f || x <= -0.16f)
                                {
                                    transform.Translate(0, 0, z / 15);
                                    transform.Translate(x / 18, 0, 0);
                                }
                            }
                            else if (TW.IsProno == true)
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

                    if (TW.IsSpeeeeedMoving == false)
                    {
                        if (z >= 0.16f || z <= -0.16f || x >= 0.16f || x <= -0.16f)
                        {
                            animator.SetFloat("Speed_f", z *2);
                            animator.SetFloat("leftright", -x);

                        }
                        else
                        {
                            animator.SetFloat("Speed_f", 0);
                            animator.SetFloat("leftright", 0);
                        }



                        if (Time.frameCount % 5 == 0)
                        {
                            if (z == 0 && x == 0)
                            {
                                animator.SetBool("IsMove", false);
                                TW.GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
                            }
                            else
                            {
                                animator.SetBool("IsMove", true);
                                TW.GunPoint.GetComponent<RectTransform>().localScale = new Vector2(1.5f, 1.5f);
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
                    TW.DisableZipLine();
                }
            }
        }
    }



    public void ImInAir()
    {
        rotX = 30;
        CW.height = 10;
        animator.SetFloat("Body_Vertical_f", 0);
    }
    }
}

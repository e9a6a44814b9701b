/*
 * Drives a flying object. At start it turns on the Fly animation and picks a random yaw; after a
 * random 0.5 to 3 second delay it starts moving forward and easing toward that yaw.
 */
using System;
using UnityEngine;

public class ContParas : MonoBehaviour
{

    private float speedRocket;

    private bool StartBooost;

    private float targetYaw;

    private float turnVelocity;

    private Animator animator;

    public GameObject Cubeforcheckearth;

    // Use this for initialization
    void Start()
    {
        animator = GetComponent<Animator>();
        Invoke("StartBoostSpeed", UnityEngine.Random.Range(0.5f, 3f));
        // Integer overload, so the yaw is a whole number from 10 to 319 degrees.
        targetYaw = UnityEngine.Random.Range(10, 320);
        animator.SetBool("Fly", true);
    }

    void StartBoostSpeed()
    {
        StartBooost = true;
        animator.SetFloat("Speed_f", 0.8f);
    }

    void FixedUpdate()
    {
        if (StartBooost == true)
        {
            speedRocket = 55f * Time.deltaTime;

            transform.Translate(0, 0, speedRocket);
        }
    }

    private void Update()
    {
        if (StartBooost == true)
        {
            transform.localRotation = Quaternion.Euler(0, Mathf.SmoothDamp(transform.eulerAngles.y, targetYaw, ref turnVelocity, 2), 0);
        }
    }
}

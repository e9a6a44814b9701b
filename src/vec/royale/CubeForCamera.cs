/*
 * Makes the camera tagged MainCamera follow this object: TakeCamera finds and enables it, and from
 * then on LateUpdate keeps it distance units behind and height units above the object, facing it.
 */
using UnityEngine;

namespace vec.royale
{
    public class CubeForCamera : MonoBehaviour
    {
        public float height;
        public float distance = 4.58f;
        public bool ijumoedandinair;
        Transform cameraTransform;

        public void TakeCamera()
        {
            GameObject mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
            if (mainCamera != null)
            {
                cameraTransform = mainCamera.transform;
                mainCamera.GetComponent<Camera>().enabled = true;
            }
            else
            {
                Debug.Log("Missing MainCamera !!!!");
            }
        }

        /// <summary>
        /// Runs after every Update, so the camera follows where the object ended this frame.
        /// </summary>
        void LateUpdate()
        {
            if (cameraTransform != null)
            {
                cameraTransform.position = transform.position - transform.forward * distance + Vector3.up * height;
                cameraTransform.LookAt(transform.position);
            }
        }
    }
}

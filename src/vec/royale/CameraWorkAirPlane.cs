/*
 * Keeps CameraPlane 60 units behind and 140 above this object and aimed at it, in LateUpdate so it
 * follows the frame's final position.
 */
using UnityEngine;

namespace vec.royale
{
    public class CameraWorkAirPlane : MonoBehaviour
    {
        public GameObject CameraPlane;
        public float height = 140f;
        public float distance = 60f;

        void LateUpdate()
        {
            if (CameraPlane != null)
            {
                CameraPlane.transform.position = transform.position - transform.forward * distance + Vector3.up * height;
                CameraPlane.transform.LookAt(transform.position);
            }
        }
    }
}

/*
 * While StartMove is set this object moves along negative world x at speed units per second, and
 * each frame CameraPlane is shown or hidden to match turncam.
 */
using UnityEngine;

namespace vec.royale
{
    public class MoveAirPlaneScr : MonoBehaviour
    {
        public bool StartMove;
        public bool turncam;
        public float speed = 25f;
        public GameObject CameraPlane;

        void Update()
        {
            if (StartMove)
            {
                transform.position = transform.position - new Vector3(speed * Time.deltaTime, 0f, 0f);
            }
            if (CameraPlane != null && CameraPlane.activeSelf != turncam)
            {
                CameraPlane.SetActive(turncam);
            }
        }

        public void TurnOffCam()
        {
            // Clearing turncam too stops the next Update from switching the camera back on.
            turncam = false;
            if (CameraPlane != null)
            {
                CameraPlane.SetActive(false);
            }
        }
    }
}

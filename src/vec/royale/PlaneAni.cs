/*
 * Turns LookAxis input into a yaw rotation of cube and a clamped value written to the
 * CameraWorkAirPlane height on that cube.
 */
using UnityEngine;
using UnityEngine.UI;

namespace vec.royale
{
    public class PlaneAni : UnityEngine.MonoBehaviour
    {
        float SenLeftRight = 8.0f;
        float SenUpDown = 10.0f;

        float yawStep;
        /// <summary>
        /// Starting value 140 lies inside the ±150 clamp applied in Update.
        /// </summary>
        float rotX = 140;
        [HideInInspector]
        public Vector2 LookAxis;

        public CameraWorkAirPlane CWW;
        float mouseY, rotY;


        public GameObject cube;
        // Start is called before the first frame update
        void Start()
        {
             CWW = cube.GetComponent<CameraWorkAirPlane>();
        }

        // Update is called once per frame
        void Update()
        {
           // Yaw in degrees per frame, scaled by frame time and sensitivity 8.
           yawStep = LookAxis.x * Time.deltaTime * SenLeftRight;
            cube.transform.Rotate(0f, yawStep, 0f);

            // Vertical input is inverted before accumulating, so upward input lowers rotX.
            mouseY = -LookAxis.y;

            rotX += mouseY * SenUpDown * Time.deltaTime;

            if(rotX >150f)
            {
                rotX = 150f;
            }
            if(rotX < -150f)
            {
                rotX = -150f;
            }

            if(CWW != null)
            {
              CWW.height = rotX;
                
            }
          
        }
    }

}

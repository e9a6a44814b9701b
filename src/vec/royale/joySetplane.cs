using UnityEngine;

namespace vec.royale
{
    public class joySetplane : MonoBehaviour
    {
        PlaneAni planeAni;
        public FixedTouchField TouchField;

        // Start is called before the first frame update
        void Start()
        {
            planeAni = GetComponent<PlaneAni>();
        }

        // Update is called once per frame
        void Update()
        {
            // Each frame the touch field's drag replaces the look axis of the PlaneAni on this
            // object.
            planeAni.LookAxis = TouchField.TouchDist;
        }
    }
}

using UnityEngine;
using vec.royale;

namespace vec.royale
{
    public class joySetplane : MonoBehaviour
    {
        PlaneAni AA;
        public FixedTouchField TouchField;

        // Start is called before the first frame update
        void Start()
        {
            AA = GetComponent<PlaneAni>();
        }

        // Update is called once per frame
        void Update()
        {
            AA.LookAxis = TouchField.TouchDist;
        }
    }
}

/*
 * Moves and turns this object to match the Transform assigned for a stance name.
 */
using UnityEngine;

namespace vec.royale
{
    public class Linegrandletarget : MonoBehaviour
    {
        public Transform StandingPoint;
        public Transform ChrosingPoint;
        public Transform PronoPoint;

        public void WhereLine(string stance)
        {
            Transform point = null;
            // Names are compared exactly, case included; any other string, or a matching point
            // left unassigned, leaves the object where it is.
            if (stance == "Standing")
            {
                point = StandingPoint;
            }
            else if (stance == "Chrosing")
            {
                point = ChrosingPoint;
            }
            else if (stance == "Prono")
            {
                point = PronoPoint;
            }
            if (point != null)
            {
                transform.position = point.position;
                transform.rotation = point.rotation;
            }
        }
    }
}

/*
 * ChangeDoor flips IsOpen, turning OpenAngle degrees about the y axis on opening and the same
 * angle back on closing, so each pair cancels.
 */
using UnityEngine;

namespace vec.royale
{
    public class DoorScript : MonoBehaviour
    {
        public bool IsOpen;
        public float OpenAngle = 90f;

        public bool GetStateDoor()
        {
            return IsOpen;
        }

        public void ChangeDoor()
        {
            IsOpen = !IsOpen;
            if (IsOpen)
            {
                transform.Rotate(0f, OpenAngle, 0f);
            }
            else
            {
                transform.Rotate(0f, -OpenAngle, 0f);
            }
        }
    }
}

/*
 * GameStart sets this object's rotation to StartRotation as Euler angles, which is pitch 50 and
 * yaw -30 unless changed.
 */
using UnityEngine;

namespace vec.royale
{
    public class ChangeSun : MonoBehaviour
    {
        public Vector3 StartRotation = new Vector3(50f, -30f, 0f);

        public void GameStart()
        {
            transform.rotation = Quaternion.Euler(StartRotation.x, StartRotation.y, StartRotation.z);
        }
    }
}

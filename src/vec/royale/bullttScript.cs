/*
 * Flies this object straight to the point given to SetVectorAndTrans at speed units per second,
 * then destroys it.
 */
using UnityEngine;

namespace vec.royale
{
    public class bullttScript : MonoBehaviour
    {
        public float speed = 400f;
        Vector3 target;
        bool IsFlying;

        public void SetVectorAndTrans(Vector3 point)
        {
            target = point;
            IsFlying = true;
        }

        void Update()
        {
            if (IsFlying)
            {
                transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
                // MoveTowards never overshoots, so the object reaches the target exactly and this
                // check ends the flight.
                if (Vector3.Distance(transform.position, target) < 0.01f)
                {
                    IsFlying = false;
                    Destroy(gameObject);
                }
            }
        }
    }
}

/*
 * Shrinks this object's x and z scale linearly over ShrinkTime seconds, from its scale at
 * StartMoveZone to SmallestPart of it, leaving y alone.
 */
using UnityEngine;

namespace vec.royale
{
    public class ManaBlue : MonoBehaviour
    {
        public float ShrinkTime = 300f;
        public float SmallestPart = 0.1f;
        bool IsMoving;
        bool IsStarted;
        float timeMoving;
        Vector3 startScale;

        public void StartMoveZone()
        {
            // Later calls are ignored, so the shrink runs only once.
            if (IsStarted)
            {
                return;
            }
            IsStarted = true;
            IsMoving = true;
            timeMoving = 0f;
            startScale = transform.localScale;
            Debug.Log("Blue zone starts shrinking");
        }

        void Update()
        {
            if (IsMoving)
            {
                timeMoving += Time.deltaTime;
                float t = timeMoving / ShrinkTime;
                if (t >= 1f)
                {
                    t = 1f;
                    IsMoving = false;
                    Debug.Log("Blue zone reached its smallest size");
                }
                // With SmallestPart 0.1, part goes from 1 at the start to 0.55 halfway and 0.1 at
                // the end.
                float part = 1f - (1f - SmallestPart) * t;
                transform.localScale = new Vector3(startScale.x * part, startScale.y, startScale.z * part);
            }
        }
    }
}

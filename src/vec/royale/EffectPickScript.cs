/*
 * GoEffect shows the effect for one second; cancelling the pending StopEffect first makes a repeat
 * call restart that second.
 */
using UnityEngine;

namespace vec.royale
{
    public class EffectPickScript : MonoBehaviour
    {
        public GameObject Effect;

        public void GoEffect()
        {
            Effect.SetActive(true);
            CancelInvoke("StopEffect");
            Invoke("StopEffect", 1f);
        }

        void StopEffect()
        {
            Effect.SetActive(false);
        }
    }
}

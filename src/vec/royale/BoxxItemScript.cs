/*
 * Enablee activates every direct child and logs it; deeper children keep their own active flags.
 */
using UnityEngine;

namespace vec.royale
{
    public class BoxxItemScript : MonoBehaviour
    {
        public void Enablee()
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(true);
            }
            Debug.Log("Items on the ground are enabled");
        }
    }
}

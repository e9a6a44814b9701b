/*
 * DoLight shows the light object; OpenBox disables this object's collider, so the box stops taking
 * collisions and raycast hits.
 */
using UnityEngine;

namespace vec.royale
{
    public class LightItem : MonoBehaviour
    {
        public GameObject LightObject;

        public void DoLight()
        {
            LightObject.SetActive(true);
        }

        public void OpenBox()
        {
            GetComponent<Collider>().enabled = false;
            Debug.Log("Box opened: " + name);
        }
    }
}

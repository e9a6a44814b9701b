using UnityEngine;

namespace vec.royale
{
    public class LightItem : MonoBehaviour
    {
        public GameObject LightObject;
        public bool IsBoxOpened;

        public void DoLight()
        {
            LightObject.SetActive(true);
        }

        public void OpenBox()
        {
            IsBoxOpened = true;
            Debug.Log("Box opened: " + name);
        }
    }
}

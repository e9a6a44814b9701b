/*
 * ActiveFaaMap shows FakeMap; nothing here hides it again.
 */
using UnityEngine;

namespace vec.royale
{
    public class ActiveFaMap : MonoBehaviour
    {
        public GameObject FakeMap;

        public void ActiveFaaMap()
        {
            FakeMap.SetActive(true);
        }
    }
}

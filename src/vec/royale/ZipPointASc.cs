using UnityEngine;

namespace vec.royale
{
    /// <summary>
    /// Data only: two inspector-assigned object references, no behaviour.
    /// </summary>
    public class ZipPointASc : MonoBehaviour
    {
        public GameObject StartPointA;
        public GameObject ZipLineTarget;
    }
}

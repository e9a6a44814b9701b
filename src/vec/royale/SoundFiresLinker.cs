using UnityEngine;

namespace vec.royale
{
    /// <summary>
    /// Data only: one inspector-set flag and no logic of its own.
    /// </summary>
    public class SoundFiresLinker : MonoBehaviour
    {
        public bool IwantdontlistenmyFires;
    }
}

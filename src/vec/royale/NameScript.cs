using UnityEngine;

namespace vec.royale
{
    public class NameScript : MonoBehaviour
    {
        /// <summary>
        /// Public, so Unity serializes it and shows it in the Inspector.
        /// </summary>
        public string[] FetchNames;
    }
}

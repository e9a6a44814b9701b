/*
 * An empty MonoBehaviour that declares no fields or methods.
 */
using UnityEngine;

namespace vec.royale
{
    public class BullitFX : MonoBehaviour
    {
    }
}

/*
 * Declares a MonoBehaviour component that has no fields or methods.
 */
using UnityEngine;

namespace vec.royale
{
    public class FxChooseMap : MonoBehaviour
    {
    }
}

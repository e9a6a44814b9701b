/*
 * Holds a Sounds object reference and two flags; it has no methods.
 */
using UnityEngine;

public class WeaponLinker : MonoBehaviour
{
    public GameObject Sounds;
    public bool IWalkSlow;
    public bool Iwantdontlistenmyfootbase;
}

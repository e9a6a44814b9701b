// Stand-in for the camera's per-layer culling utility: the game only sets its distance multiplier.
using UnityEngine;

public class PerLayerCulling : MonoBehaviour
{
    public float distanceMultiplier = 1f;
}

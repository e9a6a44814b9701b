/*
 * On the StartFX call, sets GONowToPlane to the given value on every active PlayerSettingScriptNow
 * in the scene.
 */
using UnityEngine;

namespace vec.royale
{
    public class StaFx : MonoBehaviour
    {
        [PunRPC]
        public void StartFX(bool IsStart)
        {
            PlayerSettingScriptNow[] players = FindObjectsOfType<PlayerSettingScriptNow>();
            for (int i = 0; i < players.Length; i++)
            {
                players[i].GONowToPlane = IsStart;
            }
            Debug.Log("Start FX: go to the plane " + IsStart);
        }
    }
}

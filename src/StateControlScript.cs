/*
 * Holds match-wide UI flags, shows or hides the big map and writes the kill feed. OneKillOne
 * writes "killed" or "knocked" text when notices are allowed, logs it and schedules ClearKillFeed
 * by name. StartChangeSkybox only sets its flag and logs; no other flag is read here.
 */
using UnityEngine;
using UnityEngine.UI;

public class StateControlScript : MonoBehaviour
{
    public GameObject BigMap;
    public Text KillFeedText;

    public bool IsHideAll;
    public bool IsCanHidePartsMap;
    public bool IsStartCreateFaPlayer;
    public bool IsStartNagesPlayers;
    public bool IsCanNoticeOneKillOne = true;
    public bool IsCanNoticeZone = true;
    public bool IsSkyboxChanged;

    public void HideMap()
    {
        BigMap.SetActive(false);
    }

    public void ShowMap()
    {
        BigMap.SetActive(true);
    }

    public void OneKillOne(string killer, string victim, bool killed)
    {
        if (IsCanNoticeOneKillOne)
        {
            if (killed)
            {
                KillFeedText.text = killer + " killed " + victim;
            }
            else
            {
                KillFeedText.text = killer + " knocked " + victim;
            }
            Debug.Log(KillFeedText.text);
            // Cancelling first restarts the 4 s: a notice at 0 s and another at 3 s clears at 7 s,
            // not at 4.
            CancelInvoke("ClearKillFeed");
            Invoke("ClearKillFeed", 4f);
        }
    }

    /// <summary>
    /// Invoked by its name string, so renaming it stops the feed from clearing.
    /// </summary>
    void ClearKillFeed()
    {
        KillFeedText.text = "";
    }

    public void StartChangeSkybox()
    {
        IsSkyboxChanged = true;
        Debug.Log("Skybox changed for the match");
    }
}

/*
 * LoadingStartGameForMatch only shows the loading panel and writes a log line.
 */
using UnityEngine;

namespace vec.royale
{
    public class LoadingManager : MonoBehaviour
    {
        public GameObject LoadingPanel;

        public void LoadingStartGameForMatch()
        {
            LoadingPanel.SetActive(true);
            Debug.Log("Loading the match");
        }
    }
}

/*
 * BeforeLeaveRoom keeps the match result, player name, rank, kills and score in fields and logs
 * them; LeaveRoomInGame asks Photon to leave the current room.
 */
using UnityEngine;

namespace vec.royale
{
    public class ManagGame : MonoBehaviour
    {
        public static ManagGame Instance;
        public static int teamwhere;

        public string LastResult;
        public string LastPlayerName;
        public int LastRank;
        public int LastKills;
        public int LastScore;

        void Awake()
        {
            // Each ManagGame that awakens replaces Instance, so the last one loaded wins.
            Instance = this;
        }

        public void BeforeLeaveRoom(string result, string playerName, int rank, int kills, int score)
        {
            LastResult = result;
            LastPlayerName = playerName;
            LastRank = rank;
            LastKills = kills;
            LastScore = score;
            Debug.Log("Match result: " + result + " " + playerName + " rank " + rank + " kills " + kills + " score " + score);
        }

        public void LeaveRoomInGame()
        {
            Debug.Log("Leave room");
            PhotonNetwork.LeaveRoom();
        }
    }
}

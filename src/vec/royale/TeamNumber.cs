using UnityEngine;

namespace vec.royale
{
    public class TeamNumber : MonoBehaviour
    {
        public int teamID;

        /// <summary>
        /// PunRPC lets remote clients call this by name; any int is stored unchecked.
        /// </summary>
        [PunRPC]
        public void SetTeamID(int team)
        {
            teamID = team;
        }
    }
}

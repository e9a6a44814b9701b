/*
 * Sets up an AI player's team and outfit: the owning client rolls a team and broadcasts it by
 * buffered RPC, every copy then periodically activates the chosen outfit and weapon, and the
 * owner's numClothe overwrites the other copies' rolls through the stream.
 */
using UnityEngine;
using Photon;

namespace vec.royale
{
    public class PlayerManagerAI : PunBehaviour, IPunObservable
    {
        private void Start()
        {
            // Only the owner rolls, and AllBuffered lets clients that join later receive the same
            // team.
            if (GetComponent<TeamNumber>().teamID == 0 && photonView.isMine)
            {
                int TeamRandom = Random.Range(1, 3);
                GetComponent<PhotonView>().RPC("SetTeamID", PhotonTargets.AllBuffered, TeamRandom);
                Debug.Log(GetComponent<TeamNumber>().teamID);
            }

            if (selectorArr == null)
            {
                Debug.LogError("<Color=Red><a>Missing</a></Color> selectorArr.", this);
                return;
            }

            // Random.Range with ints gives 1 to 29, so selectorArr needs at least 30 entries and
            // entry 0 is never chosen.
            numClothe = Random.Range(1, 30);
        }
        public int numClothe;

        //----------Update

        public int NumberMapFromMaster;
        public GameObject[] selectorArr;
        public GameObject weaponAI;

        public float soso = 0.5f;
        void Update()
        {
            soso -= Time.deltaTime;
            // With the starting 0.5 the first activation comes within about half a second;
            // afterwards the outfit and weapon are re-activated roughly every 9.5 seconds.
            if (Mathf.RoundToInt(soso) <= 0)
            {
               

                if (selectorArr != null)
                {
                    Debug.Log("i changed my clothes :)");
                    selectorArr[numClothe].SetActive(true);
                    weaponAI.SetActive(true);
                }
                soso = 10;
            }
        }

        void IPunObservable.OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info)
        {
            if (stream.isWriting)
            {
                stream.SendNext(numClothe);
            }
            else
            {
                // Overwrites this copy's own random pick so every client shows the owner's outfit.
                numClothe = (int)stream.ReceiveNext();
            }
        }
    }
}

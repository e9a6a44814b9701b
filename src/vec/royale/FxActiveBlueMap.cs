/*
 * Moves the object tagged BlueZone to one of ten fixed local positions, picked by a number
 * received through a Photon RPC, then asks its ManaBlue component to start moving the zone. Start
 * must find the tagged object before any RPC call arrives.
 */
using UnityEngine;

namespace vec.royale
{
    public class FxActiveBlueMap : MonoBehaviour
    {
        /// <summary>
        /// Looked up once in Start and reused by every ActiveBlueZone call.
        /// </summary>
        GameObject BlueZone;
        // Start is called before the first frame update
        void Start()
        {
            BlueZone = GameObject.FindGameObjectWithTag("BlueZone");
        }

        /// <summary>
        /// Photon's PunRPC attribute lets this method be invoked remotely through a PhotonView.
        /// </summary>
        [PunRPC]
        public void ActiveBlueZone(bool Active, int LocBlueZone)
        {
            Debug.Log("Number Loca BlueZone From Master is: "+ LocBlueZone);
            // When Active is false the call does nothing.
            if (Active == true)
            {

                // Each value from 1 to 10 selects one position. For example, 3 places the zone at
                // (378, 58.5, -1248), and any other value leaves the position unchanged.
                if (LocBlueZone == 1)
                {
                    BlueZone.transform.localPosition = new Vector3(868f, 20f, 541.66f);
                }
                if (LocBlueZone == 2)
                {
                    BlueZone.transform.localPosition = new Vector3(583f, 20f, -1660.4f);
                }
                if (LocBlueZone == 3)
                {
                    BlueZone.transform.localPosition = new Vector3(378f, 58.5f, -1248f);
                }
                if (LocBlueZone == 4)
                {
                    BlueZone.transform.localPosition = new Vector3(370.22f, 79.76f, -285.35f);
                }
                if (LocBlueZone == 5)
                {
                    BlueZone.transform.localPosition = new Vector3(-10.7f, 15f, -1833.3f);
                }
                if (LocBlueZone == 6)
                {
                    BlueZone.transform.localPosition = new Vector3(-949.7f, 15f, -1444.4f);
                }
                if (LocBlueZone == 7)
                {
                    BlueZone.transform.localPosition = new Vector3(-647.3f, 37.3f, -949.3f);
                }
                if (LocBlueZone == 8)
                {
                    BlueZone.transform.localPosition = new Vector3(-602.1f, 25.6f, -36.3f);
                }
                if (LocBlueZone == 9)
                {
                    BlueZone.transform.localPosition = new Vector3(-252.4f, 8.4f, 623.1f);
                }
                if (LocBlueZone == 10)
                {
                    BlueZone.transform.localPosition = new Vector3(390.2f, 28.1f, 90.2f);
                }
                // Reached for any number once Active is true, so the zone starts moving from
                // wherever it currently is.
                BlueZone.GetComponent<ManaBlue>().StartMoveZone();




            }
        }
    }
}

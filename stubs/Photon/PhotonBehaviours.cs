// Stand-in for PUN classic's Photon.MonoBehaviour and Photon.PunBehaviour: scripts that reach the PhotonView beside them.
namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView { get { return GetComponent<PhotonView>(); } }
    }

    /// <summary>
    /// Empty in this stub; PUN's PunBehaviour declares the virtual network callbacks to override.
    /// </summary>
    public class PunBehaviour : MonoBehaviour
    {
    }
}

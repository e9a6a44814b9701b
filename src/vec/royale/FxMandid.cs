/*
 * Receives Photon RPCs for combat effects and match events on each client: FireRPG spawns a rocket
 * aimed at the target, the FX methods play a sound or hit effect at a point, and kill and start
 * events go to the StateControlScript on the StateControl-tagged object.
 */
using UnityEngine;

namespace vec.royale
{
    public class FxMandid : MonoBehaviour
    {
        public GameObject RocketRPG;
        public float SpeedRocket = 120f;
        public AudioSource ShotSound;
        public GameObject HitEffect;
        public AudioSource HitSound;

        /// <summary>
        /// Searches by tag on every call and gives null when no object has that tag, and the
        /// callers then skip the event.
        /// </summary>
        StateControlScript GetSCS()
        {
            GameObject stateControl = GameObject.FindGameObjectWithTag("StateControl");
            if (stateControl == null)
            {
                return null;
            }
            return stateControl.GetComponent<StateControlScript>();
        }

        [PunRPC]
        public void FireRPG(Vector3 target, string shooter)
        {
            // The shooter is looked up by object name on the receiving client; a name not found
            // there only logs, and no rocket appears.
            GameObject shooterObject = GameObject.Find(shooter);
            if (shooterObject == null)
            {
                Debug.Log("Missing RPG shooter: " + shooter);
                return;
            }
            // Without a FireLoca point the rocket starts 2 units above the shooter's pivot.
            Vector3 start = shooterObject.transform.position + Vector3.up * 2f;
            PlayerSettingScriptNow player = shooterObject.GetComponent<PlayerSettingScriptNow>();
            if (player != null && player.FireLoca != null)
            {
                start = player.FireLoca.transform.position;
            }
            Vector3 direction = (target - start).normalized;
            GameObject rocket = Instantiate(RocketRPG, start, Quaternion.LookRotation(direction));
            Rigidbody body = rocket.GetComponent<Rigidbody>();
            if (body != null)
            {
                // With gravity off the rocket flies a straight line at SpeedRocket, 120 units per
                // second by default.
                body.useGravity = false;
                body.velocity = direction * SpeedRocket;
            }
            Debug.Log(shooter + " fired an RPG");
        }

        [PunRPC]
        public void SniperBulletFX(Vector3 from, string weaponName)
        {
            if (ShotSound != null)
            {
                // The one ShotSound source is moved to the shot point first, and a second shot
                // restarts it.
                ShotSound.transform.position = from;
                ShotSound.Play();
            }
        }

        [PunRPC]
        public void FireReciveTargetFX(Vector3 point, string shooter)
        {
            if (HitEffect != null)
            {
                Destroy(Instantiate(HitEffect, point, Quaternion.identity), 2f);
            }
            if (HitSound != null)
            {
                HitSound.transform.position = point;
                HitSound.Play();
            }
        }

        [PunRPC]
        public void OneKillOneOrKnock(string killer, string victim, bool killed)
        {
            StateControlScript SCS = GetSCS();
            if (SCS != null)
            {
                SCS.OneKillOne(killer, victim, killed);
            }
        }

        [PunRPC]
        public void StartNages(bool start)
        {
            StateControlScript SCS = GetSCS();
            if (SCS != null)
            {
                SCS.IsStartNagesPlayers = start;
            }
        }
    }
}

/*
 * Implements a rocket that ignores collisions for its first 0.25 seconds, explodes once on its
 * first later contact with anything not named BlueZone, and removes itself after 20 seconds
 * whether or not it hits. The explosion plays its sound and effect and finds every collider within
 * 23 units. Each distinct transform among them takes damage with a hit angle if it is a player or
 * bot, and is destroyed if it carries a prop or tree component. The mesh and flame are then
 * hidden, and the object is removed six seconds later.
 */
using System.Collections.Generic;
using UnityEngine;

namespace vec.royale
{
    public class ExplosionRocketRPG : MonoBehaviour
    {
        public AudioSource MissleEffect;
        public AudioSource MissleExp;
        public GameObject ExpEffetpar;
        public GameObject FireEfeectRocket;
        /// <summary>
        /// Set at the start of Exp; nothing in this class reads it.
        /// </summary>
        public bool IExplotioned;
        /// <summary>
        /// Stays false until Cannn runs; a collision before then is dropped, not delayed.
        /// </summary>
        bool CanCollision;
        /// <summary>
        /// Set only on the collision path, so a direct public call to Exp does not set it.
        /// </summary>
        bool Isonce;
        
        void Start()
        {
            // The method is named as a string, so renaming Cannn silently stops the arming.
            Invoke("Cannn", 0.25f);
            Destroy(this.gameObject, 20);
        }
        void Cannn()
        {
            CanCollision = true;
        }

        void OnCollisionEnter(Collision collision)
        {
            if (CanCollision == true)
            {
                // Only the object's name is checked here; any tag can set off the rocket.
                if (collision.transform.name != "BlueZone")
                {
                    if(Isonce == false)
                    {
                        Exp();
                        Isonce = true;
                        Debug.Log("I bomb because i colled :" + collision.transform.name + "and Tag is : " + collision.transform.tag);
                    }
                } 
            }
          
        }
        public void Exp()
        {
            IExplotioned = true;
            MissleEffect.Stop();
            MissleExp.Play();
            if (ExpEffetpar != null)
            {
                ExpEffetpar.SetActive(true);
            }
            Collider[] hitColliders = Physics.OverlapSphere(transform.position, 23f);
            // An object with several colliders (a player's box and controller) is hit once.
            List<Transform> hitObjects = new List<Transform>();
            for(int i = 0; i < hitColliders.Length; i++)
            {
                // One transform can own several colliders; without this check it would take damage
                // more than once per blast.
                if (hitObjects.Contains(hitColliders[i].transform))
                {
                    continue;
                }
                hitObjects.Add(hitColliders[i].transform);
                // Twelve tags count as players: Player and Squad0 to Squad10.
                if (hitColliders[i].transform.tag == "Player" || hitColliders[i].transform.tag == "Squad0" || hitColliders[i].transform.tag == "Squad1" || hitColliders[i].transform.tag == "Squad2" || hitColliders[i].transform.tag == "Squad3" || hitColliders[i].transform.tag == "Squad4" || hitColliders[i].transform.tag == "Squad5" || hitColliders[i].transform.tag == "Squad6" || hitColliders[i].transform.tag == "Squad7" || hitColliders[i].transform.tag == "Squad8" || hitColliders[i].transform.tag == "Squad9" || hitColliders[i].transform.tag == "Squad10")
                {
                    Vector3 dirToExplosion = transform.position - hitColliders[i].transform.position;
                    Vector3 dirForwardHit = hitColliders[i].transform.forward;
                    // This gives the angle from the direction toward the blast to the target's
                    // forward, about world up. A blast straight ahead gives 0 and one straight
                    // behind gives ±180, while -90 becomes 270 below, so the range is 0 to 360.
                    float RealAnlge = Vector3.SignedAngle(dirToExplosion, dirForwardHit, Vector3.up);
                    if (RealAnlge < 0.0f) // This is more human to see [ + & - ]
                        RealAnlge += 360f;
                    hitColliders[i].transform.GetComponent<PlayerSettingScriptNow>().RpgOrGrendleDamage(0.6f, RealAnlge);
                }
             
                // This is a separate check rather than an else, and the prop and tree checks that
                // follow run for every collider whatever its tag.
                if (hitColliders[i].transform.tag == "BotAI")
                {
                    Vector3 dirToExplosion = transform.position - hitColliders[i].transform.position;
                    Vector3 dirForwardHit = hitColliders[i].transform.forward;
                    float RealAnlge = Vector3.SignedAngle(dirToExplosion, dirForwardHit, Vector3.up);
                    if (RealAnlge < 0.0f) // This is more human to see [ + & - ]
                        RealAnlge += 360f;
                    hitColliders[i].transform.GetComponent<TakeAI>().RpgOrGrendleDamage(0.6f, RealAnlge);
                }
                DamProp prop = hitColliders[i].transform.GetComponent<DamProp>();
                if (prop != null)
                {
                    prop.DestoryThis();
                }
                DamagePropTwo propTwo = hitColliders[i].transform.GetComponent<DamagePropTwo>();
                if (propTwo != null)
                {
                    propTwo.Destorythis();
                }
                DamageTree tree = hitColliders[i].transform.GetComponent<DamageTree>();
                if (tree != null)
                {
                    tree.DestoryThis();
                }

            }
            // Only the visuals are turned off here; the object, its audio and ExpEffetpar stay
            // alive until the delayed Destroy.
            transform.GetComponent<MeshRenderer>().enabled = false;
            FireEfeectRocket.SetActive(false);
            Destroy(this.gameObject, 6f);
        }
    }
}

/*
 * Implements a grenade that explodes after a delay given to WhenExplo. The explosion hides the
 * mesh, plays its sound and effect, and finds every collider within 20 units. Each distinct
 * transform among them takes 0.6 damage with a hit angle if it is a player or bot, and is
 * destroyed if it carries either prop component. The object is then removed seven seconds later.
 * In the editor, the same 20-unit radius is drawn as a red wire sphere.
 */
using System.Collections.Generic;
using UnityEngine;

namespace vec.royale
{
    public class GrendleScropt : MonoBehaviour
    {
        public GameObject ExpoEffect;
        public AudioSource expoo;
        /// <summary>
        /// Exp runs 0.5 seconds before Timee, but never earlier than now. Timee 3 fires after 2.5
        /// seconds, and Timee 0.4 fires with no delay. Each call schedules its own Exp.
        /// </summary>
        public void WhenExplo(float Timee)
        {
            if(Timee - 0.5f > 0)
            {
                Invoke("Exp", Timee - 0.5f);
            }
            else
            {
                Invoke("Exp", 0);
            }
            Debug.Log("Time is" + Timee);
           
        }
        void Exp()
        {
            // The mesh is hidden before damage is applied; the object stays alive until the
            // Destroy at the end.
            transform.GetComponent<MeshRenderer>().enabled = false;
            expoo.Play();
            ExpoEffect.SetActive(true);

            // This radius has to match the gizmo in OnDrawGizmos to show the real blast area.
            Collider[] hitColliders = Physics.OverlapSphere(transform.position,20f);
            // An object with several colliders (a player's box and controller) is hit once.
            List<Transform> hitObjects = new List<Transform>();
            for (int i = 0; i < hitColliders.Length; i++)
            {
                // A transform with several colliders is hit only once.
                if (hitObjects.Contains(hitColliders[i].transform))
                {
                    continue;
                }
                hitObjects.Add(hitColliders[i].transform);
                Debug.Log(hitColliders[i].transform.name);
                if (hitColliders[i].transform.tag == "Player" || hitColliders[i].transform.tag == "Squad0" || hitColliders[i].transform.tag == "Squad1" || hitColliders[i].transform.tag == "Squad2" || hitColliders[i].transform.tag == "Squad3" || hitColliders[i].transform.tag == "Squad4" || hitColliders[i].transform.tag == "Squad5" || hitColliders[i].transform.tag == "Squad6" || hitColliders[i].transform.tag == "Squad7" || hitColliders[i].transform.tag == "Squad8" || hitColliders[i].transform.tag == "Squad9" || hitColliders[i].transform.tag == "Squad10")
                {
                    Vector3 dirToExplosion = transform.position - hitColliders[i].transform.position;
                    Vector3 dirForwardHit = hitColliders[i].transform.forward;
                    // The same angle as the rocket: the direction toward the blast against the
                    // target's forward, about world up, moved into 0 to 360, so -90 becomes 270.
                    float RealAnlge = Vector3.SignedAngle(dirToExplosion, dirForwardHit, Vector3.up);
                    if (RealAnlge < 0.0f) // This is more human to see [ + & - ]
                        RealAnlge += 360f;
                    hitColliders[i].transform.GetComponent<PlayerSettingScriptNow>().RpgOrGrendleDamage(0.6f, RealAnlge);
                }
                if (hitColliders[i].transform.tag == "BotAI")
                {
                    Vector3 dirToExplosion = transform.position - hitColliders[i].transform.position;
                    Vector3 dirForwardHit = hitColliders[i].transform.forward;
                    float RealAnlge = Vector3.SignedAngle(dirToExplosion, dirForwardHit, Vector3.up);
                    if (RealAnlge < 0.0f) // This is more human to see [ + & - ]
                        RealAnlge += 360f;
                    hitColliders[i].transform.GetComponent<TakeAI>().RpgOrGrendleDamage(0.6f, RealAnlge);
                }

                // Only the two prop components are destroyed here; trees are not checked by this
                // blast.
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
            }
            // Leaves seven seconds for the sound and effect before the object is removed.
            Destroy(this.gameObject, 7f);
        }
        private void OnDrawGizmos()
        {
            Gizmos.color = Color.red;
            Gizmos.DrawWireSphere(transform.position, 20f);
        }
    }
}

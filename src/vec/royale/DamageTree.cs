/*
 * GetDamage takes each hit off 0.3 health and returns true once it is zero or below; DestoryThis
 * shows the explosion and destroys the object a second later.
 */
using UnityEngine;

namespace vec.royale
{
    public class DamageTree : MonoBehaviour
    {
        public GameObject Expotion;
        private float health = 0.3f;

        public bool GetDamage(float damage)
        {
            health -= damage;

            if (health <= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void DestoryThis()
        {
            Expotion.SetActive(true);

            Destroy(gameObject, 1f);
        }
    }
}

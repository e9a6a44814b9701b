/*
 * GetDamage takes hits off 150 health and returns true once it is zero or below, as after 100 then
 * 50; Destoryyy shows the explosion and destroys the object a second later.
 */
using UnityEngine;

namespace vec.royale
{
    public class MasterWallScript : MonoBehaviour
    {
        public GameObject Expotion;
        private float health = 150f;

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

        public void Destoryyy()
        {
            Expotion.SetActive(true);

            Destroy(gameObject, 1f);
        }
    }
}

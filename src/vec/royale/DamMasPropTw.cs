/*
 * Destructible prop with 0.3 health. GetDamage subtracts each hit and returns true once health is
 * zero or below, as with hits of 0.2 then 0.1. Destoryyy shows both explosions and removes the
 * object one second later.
 */
using UnityEngine;

namespace vec.royale
{
public class DamMasPropTw : MonoBehaviour
{
    public GameObject Expotion;
    public GameObject Expotion2;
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

    public void Destoryyy()
    {



        Expotion.SetActive(true);
        Expotion2.SetActive(true);

        Destroy(gameObject, 1f);
    }
}
}

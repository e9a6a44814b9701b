/*
 * Destructible prop with 0.2 health whose BoxCollider is cached in Start, so GetDamage and
 * DestoryThis depend on Start having run.
 */
using UnityEngine;

namespace vec.royale
{
public class DamProp : MonoBehaviour
{
    public GameObject Expotion;
    private BoxCollider MyBox;

    private float health = 0.2f;

    private void Start()
    {
        MyBox = GetComponent<BoxCollider>();
    }
    public bool GetDamage(float damage)
    {

        health -= damage;

        if (health <= 0)
        {
            // Turning off the box once health reaches zero stops it from taking part in collisions
            // and hits.
            MyBox.enabled = false;
            return true;
        }
        else
        {
            return false;
        }
    }

    public void DestoryThis()
    {


        MyBox.enabled = false;
        Expotion.SetActive(true);

        // The one-second delay leaves time for the explosion to show.
        Destroy(gameObject, 1f);
    }
}
}

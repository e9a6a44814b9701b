/*
 * Forwards damage, name and destroy requests from this part to the DamMasPropTw on Master.
 * MathDamage returns true once the master's shared health reaches zero.
 */
using UnityEngine;

namespace vec.royale
{
public class DamagePropTwo : MonoBehaviour
{
    public GameObject Master;
    public bool MathDamage(float damage)
    {


        if (Master.GetComponent<DamMasPropTw>().GetDamage(damage))
        {
            return true;
        }
        else
        {
            return false;
        }
    }


    public string NameObject()
    {


        return Master.transform.name;
    }

    public void Destorythis()
    {
        Master.GetComponent<DamMasPropTw>().Destoryyy();
    }
}
}

/*
 * Forwards damage, name and destroy requests from this part to the MasterWallScript on Master, so
 * hits here count against the master's health. MathDamage returns the master's result unchanged.
 */
using UnityEngine;

namespace vec.royale
{
public class ChildWallScript : MonoBehaviour
{
    public GameObject Master;
    public bool MathDamage(float damage)
    {

        if (Master.GetComponent<MasterWallScript>().GetDamage(damage))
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
        Master.GetComponent<MasterWallScript>().Destoryyy();
    }

}
}

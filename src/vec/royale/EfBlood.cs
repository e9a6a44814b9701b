/*
 * Plays a blood particle effect on each hit and shows a short-lived damage number on every other
 * hit. BloodNow delays the effect 0.3 seconds through Blo, BloodNowWeapon plays it at once, and
 * both share one alternating counter.
 */
using UnityEngine;

namespace vec.royale
{
public class EfBlood : MonoBehaviour
{
    public GameObject DamageNumber;
    public GameObject Blood;

    private ParticleSystem BloodPart;

    public int[] Damagenub;

    /// <summary>
    /// Starts even, so the first hit of either kind spawns a number and the next one does not.
    /// </summary>
    int checknum = 2;

    void Start()
    {
        BloodPart = Blood.GetComponent<ParticleSystem>();
    }

    public void BloodNow()
    {
        Invoke("Blo", 0.3f);
    }

    public void BloodNowWeapon()
    {
        BloodPart.Play();


        if (checknum % 2 == 0)
        {
            // Picks a random entry, so Damagenub must hold at least one value. The number sits 5.3
            // units above this object and is destroyed after 0.4 seconds.
            int i = Random.Range(0, Damagenub.Length);

            GameObject damageNumber = Instantiate(DamageNumber);
            damageNumber.GetComponent<DamageNumberSc>().Damage = Damagenub[i];
            damageNumber.transform.SetParent(transform);
            damageNumber.transform.localPosition = new Vector3(0, 5.3f, 0);
            Destroy(damageNumber, 0.4f);

            checknum += 1;
        }
        else
        {

            checknum += 1;
        }
    }
    void Blo()
    {


        BloodPart.Play();

        if (checknum % 2 == 0)
        {
            int i = Random.Range(0, Damagenub.Length);

            GameObject damageNumber = Instantiate(DamageNumber);
            damageNumber.GetComponent<DamageNumberSc>().Damage = Damagenub[i];
            damageNumber.transform.SetParent(transform);
            damageNumber.transform.localPosition = new Vector3(0, 5.3f, 0);
            Destroy(damageNumber, 0.4f);

            checknum += 1;
        }
        else
        {

            checknum += 1;
        }
    }
}
}

/*
 * Switches a player's look between clothing sets and a chicken form, and toggles a zip line object
 * that shuts itself off after a delay. Sounds go through the SoundsSrcipt component on
 * SoundsManager. selectorArr and Masks are parallel arrays read at the same index, and a Masks
 * entry may be null. ChickenPls turns the player into a chicken 0.8 seconds later. HideChicNow
 * hides every outfit and the chicken and disables the player's collider and controller.
 */
using UnityEngine;

namespace vec.royale
{
public class ChangeClothesAndOther : MonoBehaviour
{
    public GameObject[] selectorArr;
    public GameObject[] Masks;
    public GameObject Chicken;

    public ParticleSystem ChicEffect, KillChicEffect;

    public BoxCollider BoxPlayer;
    public CharacterController Charchercontrolplayer;

    public GameObject SoundsManager;

    public GameObject ZipLineMagnatic;
    public GameObject HurtObject;

    /// <summary>
    /// A null or empty tag is ignored, and the current tag is kept.
    /// </summary>
    public void SetTag(string whattag) {
        if (gameObject.tag != whattag) {
            if(!string.IsNullOrEmpty(whattag)) {
                gameObject.tag = whattag;
            }
        }
    }

    /// <summary>
    /// Hides the chicken and shows the outfit at NumberCloth without hiding any other outfit.
    /// NumberCloth must be a valid index in both arrays.
    /// </summary>
    public void ChangeClothespls(int NumberCloth)
    {
        Chicken.SetActive(false);

        selectorArr[NumberCloth].SetActive(true);

        if (Masks[NumberCloth] != null)
        {
            Masks[NumberCloth].SetActive(true);
        }
    }

    public void ChickenPls()
    {
        // Invoke finds the method by name, so this string must match ChicNow exactly.
        Invoke("ChicNow", 0.8f);
    }

    void ChicNow()
    {


        ChicEffect.Play();


        // Masks must be at least as long as selectorArr, because both are read with the same i.
        for (int i = 0; i < selectorArr.Length; i++)
        {
            selectorArr[i].SetActive(false);

            if (Masks[i] != null)
            {
                Masks[i].SetActive(false);
            }
        }

        Chicken.SetActive(true);


        SoundsManager.GetComponent<SoundsSrcipt>().PlayChickenSound();

        // Needs a ChangeWeaponHand component on this same object.
        GetComponent<ChangeWeaponHand>().HideAllWeapon();

       if(HurtObject != null)
        {
            HurtObject.SetActive(true);
        }
    }


    public void HideChicNow()
    {
        KillChicEffect.Play();

        for (int i = 0; i < selectorArr.Length; i++)
        {
            selectorArr[i].SetActive(false);

            if (Masks[i] != null)
            {
                Masks[i].SetActive(false);
            }
        }

        Chicken.SetActive(false);

        SoundsManager.GetComponent<SoundsSrcipt>().KillChickenSound();

        // With both turned off, the player's box and character controller no longer collide.
        BoxPlayer.enabled = false;
        Charchercontrolplayer.enabled = false;


        if(HurtObject != null)
        {
            HurtObject.SetActive(false);
        }
    }

    /// <summary>
    /// Only hides HurtObject and stops the chicken sound. Outfits and colliders stay as they are.
    /// </summary>
    public void ReturnHuman()
    {
        if (HurtObject != null)
        {
            HurtObject.SetActive(false);
        }

        SoundsManager.GetComponent<SoundsSrcipt>().StopChickenSound();
    }

    public void HandleZipLine()
    {

        SoundsManager.GetComponent<SoundsSrcipt>().ActiveZipLineMod();

        ZipLineMagnatic.SetActive(true);

        // After 40 seconds the zip line turns off, unless HideZipLine cancels the timer first.
        Invoke("DisZipIfPlayerDontStopIt", 40);
    }

    public void HideZipLine()
    {
        ZipLineMagnatic.SetActive(false);
        SoundsManager.GetComponent<SoundsSrcipt>().DisZipLineMod();

        // Keeps the pending timeout from switching the zip line mode off again after a manual
        // stop.
        CancelInvoke("DisZipIfPlayerDontStopIt");
    }

    void DisZipIfPlayerDontStopIt()
    {
        ZipLineMagnatic.SetActive(false);
        SoundsManager.GetComponent<SoundsSrcipt>().DisZipLineMod();
    }


    /// <summary>
    /// Passes the call on to PlayerSettingScriptNow on this object.
    /// </summary>
    public void StartHealingMe()
    {
        transform.GetComponent<PlayerSettingScriptNow>().StartHelpComeFromFriend();
    }

    public void StoptHealingMe()
    {
        transform.GetComponent<PlayerSettingScriptNow>().StoptHelpComeFromFriend();
    }
}
}

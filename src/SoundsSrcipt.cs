/*
 * Plays the game's sound loops through assigned AudioSources. Each dance method stops all four
 * dance tracks before starting its own, so only one dance track plays at a time; there is no track
 * 2 or 6, and Dance1and2and6 plays track 1. The chicken loop starts and stops on request, and the
 * kill sound replaces it. The zip-line loop only starts and stops.
 */
using UnityEngine;

public class SoundsSrcipt : MonoBehaviour
{
    public AudioSource DanceMusic1;
    public AudioSource DanceMusic3;
    public AudioSource DanceMusic4;
    public AudioSource DanceMusic5;
    public AudioSource ChickenLoop;
    public AudioSource ChickenKill;
    public AudioSource ZipLineLoop;

    void StopDances()
    {
        DanceMusic1.Stop();
        DanceMusic3.Stop();
        DanceMusic4.Stop();
        DanceMusic5.Stop();
    }

    public void Dance1and2and6()
    {
        StopDances();
        DanceMusic1.Play();
    }

    public void Dance3()
    {
        StopDances();
        DanceMusic3.Play();
    }

    public void Dance4()
    {
        StopDances();
        DanceMusic4.Play();
    }

    public void Dance5()
    {
        StopDances();
        DanceMusic5.Play();
    }

    public void PlayChickenSound()
    {
        ChickenLoop.Play();
    }

    public void StopChickenSound()
    {
        ChickenLoop.Stop();
    }

    public void KillChickenSound()
    {
        ChickenLoop.Stop();
        ChickenKill.Play();
    }

    public void ActiveZipLineMod()
    {
        ZipLineLoop.Play();
    }

    public void DisZipLineMod()
    {
        ZipLineLoop.Stop();
    }
}

/*
 * Keeps one persistent object that holds the game's audio sources and offers play, stop and mute
 * calls, plus coroutine fades for UI image alpha. Other scripts reach it through the static
 * Instance set in Awake, so it must be awake before any of them call it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SoundScripts : MonoBehaviour
{
    public static SoundScripts Instance;

    public AudioSource BtnSound;
    public AudioSource WeldoneSound;
    public AudioSource betterluck;
    public AudioSource BackCloseBtnSound;
    public AudioSource WeopnPickSound;
    public AudioSource PutinBag;
    public AudioSource EatSound;
    public AudioSource selectTable;
    public AudioSource IncBarVAlSound;
    public AudioSource LowHealth;
    public AudioSource PopupSound;
    public AudioSource ObjectiveComplite;
    public AudioSource WaterSound;
    public AudioSource LionAttack;
    public AudioSource LevelOpen;
    public AudioSource levelLock;
    public AudioSource BGLEvEl;
    public AudioSource BgMainToplay;
    public AudioSource Bgplayarea;

    void Awake()
    {
        Instance = this;
        // Kept across scene loads so the music and any running fades carry over, since the fade
        // coroutines run on this object and not on the image.
        DontDestroyOnLoad(this);
        Instance.PlaySounds(Instance.BgMainToplay);
    }

    public void PlaySounds(AudioSource SoundIn)
    {
        SoundIn.Play();
    }


    public void StopSounds(AudioSource SoundIn)
    {
        SoundIn.Stop();
    }


    /// <summary>
    /// Only the button click source is muted, and the other effect sources keep playing.
    /// </summary>
    public void MuteSounds()
    {
        BtnSound.mute = true;
    }

    public void UnMuteSounds()
    {
        BtnSound.mute = false;
    }

    public void MuteBGSounds()
    {
        BGLEvEl.mute = true;
        BgMainToplay.mute = true;
        Bgplayarea.mute = true;
    }


    public void UnMuteBGSounds()
    {
        BGLEvEl.mute = false;
        BgMainToplay.mute = false;
        Bgplayarea.mute = false;
    }


    public void FadeInFunc(Image ImgObj, float AlphaVal, float Speed)
    {
        StartCoroutine(FadeInIEnum(ImgObj, AlphaVal, Speed));
    }

    public void FadeIOutFunc(Image ImgObj, float AlphaVal, float Speed)
    {
        StartCoroutine(FadeOutIEnum(ImgObj, AlphaVal, Speed));
    }

    IEnumerator FadeInIEnum(Image ImgObj, float AlphaVal, float Speed)
    {
        // Lowers alpha by Speed per second until it is at or below AlphaVal. Going from 1 to 0 at
        // Speed 2 takes about half a second, and the last step can undershoot the target.
        while (ImgObj.color.a > AlphaVal)
        {
            ImgObj.color = new Color(ImgObj.color.r, ImgObj.color.g, ImgObj.color.b, ImgObj.color.a - Time.deltaTime * Speed);
            yield return null;
        }
        yield return null;
    }

    IEnumerator FadeOutIEnum(Image ImgObj, float AlphaVal, float Speed)
    {
        // Raises alpha the same way until it reaches AlphaVal, possibly overshooting a little.
        while (ImgObj.color.a < AlphaVal)
        {
            ImgObj.color = new Color(ImgObj.color.r, ImgObj.color.g, ImgObj.color.b, ImgObj.color.a + Time.deltaTime * Speed);
            yield return null;
        }
        yield return null;
    }

}

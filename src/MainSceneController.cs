/*
 * Sets up the main menu scene by marking the current screen on Firstscene, starting the menu music
 * and stopping the level and play-area tracks. It then answers the play, more-games and rate
 * buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainSceneController : MonoBehaviour
{

    public GameObject Loading;
    public GameObject play;

    void Start()
    {

        Firstscene.Instance.FS_ScreenStrVal = "2MainScene";
        SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BgMainToplay);
        SoundScripts.Instance.StopSounds(SoundScripts.Instance.BGLEvEl);
        SoundScripts.Instance.StopSounds(SoundScripts.Instance.Bgplayarea);

    }

    public void OnPlay()
    {
        SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);

        Loading.SetActive(true);

    }

    public void OnMore()
    {

        SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);
        // Both link buttons open URLs kept in GlobalData and leave the scene unchanged.
        Application.OpenURL(GlobalData.MoreGame);

    }

    public void OnRate()
    {
        SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);
        Application.OpenURL(GlobalData.RateGame);
    }



}

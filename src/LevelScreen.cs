/*
 * Drives the level-selection screen. On start it switches the background music, sets shared state
 * on Firstscene, unlocks level buttons up to the saved progress and shows an ad. Button handlers
 * then record the chosen level or survival mode in GlobalData and reveal a loading panel.
 */
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class LevelScreen : MonoBehaviour
{


    public GameObject MissionPanel;
    public GameObject LOadingLevl;

    public List<GameObject> LevelBtnObj = new List<GameObject>();
    public List<GameObject> LevelLockObj = new List<GameObject>();

    /// <summary>
    /// Set in Start, so other scripts can reach it only after this screen has started.
    /// </summary>
    public static LevelScreen Instance;

    void Start()
    {
        Instance = this;


        SoundScripts.Instance.StopSounds(SoundScripts.Instance.BgMainToplay);
        SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BGLEvEl);
        SoundScripts.Instance.StopSounds(SoundScripts.Instance.Bgplayarea);

        Firstscene.Instance.FS_UpdatePanelList[2].SetActive(false);
        Firstscene.Instance.TopBar.SetActive(true);
        Firstscene.Instance.CheckCompleteFlag = false;
        Firstscene.Instance.FS_ScreenStrVal = "MissionScelectionScreen";
        MissionPanel.SetActive(true);




        // LevelBtnObj and LevelLockObj are matched by index, so the lock list needs at least as
        // many entries as the buttons that get unlocked.
        for (int i = 0; i < LevelBtnObj.Count; i++)
        {
            // Shows button i when i is at most the saved level number. A missing key reads as 0,
            // which unlocks the first button, and a saved 2 unlocks indices 0 to 2. Higher buttons
            // keep whatever state the scene gave them.
            if (i + 1 <= PlayerPrefs.GetInt("iLevelNo") + 1)
            {

                LevelBtnObj[i].SetActive(true);
                LevelLockObj[i].SetActive(false);
            }
        }

        LateAdd();

    }





    public void LateAdd()
    {
        AllAdsScript.Instance.ShowAllAdsFunc(AdPosition.Top, false, false, true, false, false, false);
    }



    public void SetAllLevelsFunc(int LVLNo)
    {
        SoundScripts.Instance.PlaySounds(SoundScripts.Instance.LevelOpen);
        GlobalData.iLevelNo = LVLNo;

        MissionPanel.SetActive(false);
        LOadingLevl.SetActive(true);
    }

    public void LockBtn()
    {
        SoundScripts.Instance.PlaySounds(SoundScripts.Instance.levelLock);

    }


    public void ModeSurvivalFun()
    {
        GlobalData.servivalMode = true;
        SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BackCloseBtnSound);
        LOadingLevl.SetActive(true);
    }

    public void ModeSMissionFun()
    {
        GlobalData.servivalMode = false;
        SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BackCloseBtnSound);
        Firstscene.Instance.FS_ScreenStrVal = "MissionScelectionScreen";
        MissionPanel.SetActive(true);
    }

    public void ButtonEffects01(Transform ButtonChild)
    {
        for (int i = 0; i < ButtonChild.childCount; i++)
        {
            ButtonChild.GetChild(i).localScale = new Vector3(0F, 0F, 1);
            ButtonChild.GetChild(i).eulerAngles = new Vector3(0F, 0F, 40F);

            // Ignoring time scale lets the spring pop-in play even while time scale is zero.
            iTween.ScaleTo(ButtonChild.GetChild(i).gameObject, iTween.Hash("x", 1F, "y", 1F, "time", 0.5f, "easetype", iTween.EaseType.spring, "isLocal", true, "ignoreTimeScale", true));
            iTween.RotateTo(ButtonChild.GetChild(i).gameObject, iTween.Hash("z", 0F, "time", 0.5f, "easetype", iTween.EaseType.spring, "isLocal", true, "ignoreTimeScale", true));

        }
    }

}

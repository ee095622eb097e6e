/*
 * Starts an asynchronous load of build-index scene 4 as soon as it starts. It shows the progress
 * each frame as a whole percent and a bar fill, so a progress of 0.45 shows "45".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SplashLoader : MonoBehaviour
{
    protected AsyncOperation   asyncLoad;
    protected bool            sessionHasBegun;

    public Text percText;
    public Image Bar;

    void Start()
    {
        ClickAsync();
    }
    public void ClickAsync()
    {      
            StartCoroutine(LoadLevelWithBar());
    }

    IEnumerator LoadLevelWithBar()
    {
        asyncLoad = Application.LoadLevelAsync(4);

        while (!asyncLoad.isDone)
        {
            percText.text = ((int)(asyncLoad.progress * 100)).ToString();
            Bar.fillAmount = asyncLoad.progress;
            yield return null;
        }
    }
}

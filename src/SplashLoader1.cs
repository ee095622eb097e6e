/*
 * Uses the same progress loader for build-index scene 3 and also hides the shared Firstscene top
 * bar on start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SplashLoader1 : MonoBehaviour
{
    protected AsyncOperation asyncLoad;
    protected bool sessionHasBegun;

    public Text percText;
    public Image Bar;

    void Start()
    {
        ClickAsync();

        Firstscene.Instance.TopBar.SetActive(false);

    }
    public void ClickAsync()
    {
        StartCoroutine(LoadLevelWithBar());
    }

    IEnumerator LoadLevelWithBar()
    {
        // When isDone turns true, the new scene replaces the current one and the loop ends.
        asyncLoad = Application.LoadLevelAsync(3);

        while (!asyncLoad.isDone)
        {
            percText.text = ((int)(asyncLoad.progress * 100)).ToString();
            Bar.fillAmount = asyncLoad.progress;
            yield return null;
        }
    }
}

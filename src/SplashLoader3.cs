/*
 * Loads build-index scene 2 in the background and hides the Firstscene top bar, updating the
 * percent text and fill bar every frame until loading finishes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SplashLoader3 : MonoBehaviour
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
        asyncLoad = Application.LoadLevelAsync(2);

        while (!asyncLoad.isDone)
        {
            // Truncation makes a progress of 0.899 read as 89.
            percText.text = ((int)(asyncLoad.progress * 100)).ToString();
            Bar.fillAmount = asyncLoad.progress;
            yield return null;
        }
    }
}

using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The play area's own controls: the water bar, the info hint, resuming from the pause and the
/// objective button.
/// </summary>
public class PLAYAREA : MonoBehaviour
{
	public static PLAYAREA Instance;

	public Slider WaterProgressBar;

	public GameObject Info2;

	void Awake ()
	{
		Instance = this;
	}

	public void OnResume ()
	{
		Firstscene.Instance.PauseCanvas.SetActive (false);
		GlobalData.IsPause = false;
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Started when the objective panel opens; the objective button shows on the next frame, and
	/// its handler Firstscene.ObJectivePanell hides it again.
	/// </summary>
	public IEnumerator UpdateFamilyMgsFunc ()
	{
		yield return null;
		Firstscene.Instance.ObjectiveeeeeBtn.SetActive (true);
	}
}

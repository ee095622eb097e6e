/*
 * A four-tiger selection screen. moveIndx, from 0 to 3, picks which of the cubes Cube1 to Cube4
 * this object moves toward, and which stat bars, price text and panel (Select or Unlocked) are
 * shown. PS_RightFunc and PS_LeftFunc step moveIndx and GlobalData.iTigerNo together. UnlockedBtn
 * spends the PlayerPrefs "TotalMoney" value and sets a "TigerNN" key to 1. Selection writes
 * moveIndx into GlobalData.iTigerNo and shows the Loading object. Ownership lives only in
 * PlayerPrefs, and LateUpdate reads it again every frame, so the panels follow each purchase.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds no state: the constructor ignores its Type argument, so applying the attribute only tags
/// the target.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type type)
    {

    }
}
public class Playerselcetion : MonoBehaviour {

	/// <summary>
	/// Index of the shown tiger. LateUpdate acts only on 0 to 3; any other value leaves the screen
	/// as it is for that frame. Disabling Prev at 0 and Next at 3 is what keeps it in range.
	/// </summary>
	public int moveIndx;
	public Transform Cube1, Cube2,Cube3,Cube4;

	public Image StrenthProcess, PowerProcess, SpeedProcess;
	public Button Next, Prev;
	public Text Price,Totalmoney;

	/// <summary>
	/// Price texts for indexes 1 to 3. Index 0 has none, so LateUpdate leaves Price text unchanged
	/// there.
	/// </summary>
	public  string Price02, Price03, Price04;

	public GameObject Select, Unlocked, Loading;

	private bool smooth = true; 
	/// <summary>
	/// The fraction of the remaining distance covered each frame. From 10 units away the object
	/// sits 7 units away after one frame and 4.9 after two, so it closes in without ever quite
	/// reaching the target.
	/// </summary>
	private float smoothFactor = 0.3f; 
	/// <summary>
	/// Places the object 6.5 units toward negative z from the cube it follows.
	/// </summary>
	Vector3 offset = new Vector3 (0, 0, -6.5f);

	// Use this for initialization
	void Start () {

		StrenthProcess.fillAmount = 0.2f;
		PowerProcess.fillAmount = 0.5f;
		SpeedProcess.fillAmount = 0.2f;

		// The screen opens at index 0, so there is nothing to go back to.
		Prev.interactable = false;

		// These defaults are overwritten by the four checks below, in turn. An unset key reads as
		// 0 and shows Unlocked, so the last check whose key holds 0 or 1 decides what is shown.
		Unlocked.SetActive (false);
		Select.SetActive (true);

		// Buys Tiger 01 --------

		if (PlayerPrefs.GetInt ("Tiger01") == 1) {
			Select.SetActive (true);
			Unlocked.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Tiger01") == 0) {
			Select.SetActive (false);
			Unlocked.SetActive (true);
		}

		// Buys Tiger 02 --------

		if (PlayerPrefs.GetInt ("Tiger02") == 1) {
			Select.SetActive (true);
			Unlocked.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Tiger02") == 0) {
			Select.SetActive (false);
			Unlocked.SetActive (true);
		}

		// Buys Tiger 03 --------

		if (PlayerPrefs.GetInt ("Tiger03") == 1) {
			Select.SetActive (true);
			Unlocked.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Tiger03") == 0) {
			Select.SetActive (false);
			Unlocked.SetActive (true);
		}

		// Buys Tiger 04 --------

		if (PlayerPrefs.GetInt ("Tiger04") == 1) {
			Select.SetActive (true);
			Unlocked.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Tiger04") == 0) {
			Select.SetActive (false);
			Unlocked.SetActive (true);
		}


		// Hidden until Selection shows it.
		Loading.SetActive (false);
	}

	void Update(){

		// Read every frame, so a purchase or a change made elsewhere appears at once.
		Totalmoney.text = PlayerPrefs.GetInt ("TotalMoney").ToString ();

	
	}
	
	// Update is called once per frame
	void LateUpdate () {

		// Runs after Update every frame. Each index branch sets the bars, syncs the panels with
		// its own Tiger key and moves this object, so it overrides whatever the button handlers
		// set earlier in the frame.
		if (moveIndx == 0) {

			// Turned back on by PS_RightFunc.
			Prev.interactable = false;

			StrenthProcess.fillAmount = 0.2f;
			PowerProcess.fillAmount = 0.5f;
			SpeedProcess.fillAmount = 0.2f;

			// Buys Tiger 01 --------

			if (PlayerPrefs.GetInt ("Tiger01") == 1) {
				Select.SetActive (true);
				Unlocked.SetActive (false);
			} else if (PlayerPrefs.GetInt ("Tiger01") == 0) {
				Select.SetActive (false);
				Unlocked.SetActive (true);
			}

			// ---------------------

			var TargetPos1 = Cube1.transform.position + offset;
			if (smooth) {
				// Frame-based smoothing: the speed depends on frame rate, not on time.
				transform.position = Vector3.Lerp (transform.position, TargetPos1, smoothFactor);
			} else {
				transform.position = TargetPos1;

			}

		}


		if (moveIndx == 1) {

			// Buys Tiger 02 --------

			if (PlayerPrefs.GetInt ("Tiger02") == 1) {
				Select.SetActive (true);
				Unlocked.SetActive (false);
			} else if (PlayerPrefs.GetInt ("Tiger02") == 0) {
				Select.SetActive (false);
				Unlocked.SetActive (true);
			}

			// ---------------------

			Price.text = Price02;

			StrenthProcess.fillAmount = 0.4f;
			PowerProcess.fillAmount = 0.6f;
			SpeedProcess.fillAmount = 0.5f;

			var TargetPos2 = Cube2.transform.position + offset;
			if (smooth) {
				transform.position = Vector3.Lerp (transform.position, TargetPos2, smoothFactor);
			} else {
				transform.position = TargetPos2;

			}
		}

		if (moveIndx == 2) {

			StrenthProcess.fillAmount = 0.5f;
			PowerProcess.fillAmount = 0.7f;
			SpeedProcess.fillAmount = 0.8f;


			// Buys Tiger 03 --------

			if (PlayerPrefs.GetInt ("Tiger03") == 1) {
				Select.SetActive (true);
				Unlocked.SetActive (false);
			} else if (PlayerPrefs.GetInt ("Tiger03") == 0) {
				Select.SetActive (false);
				Unlocked.SetActive (true);
			}

			// ---------------------

			Price.text = Price03;

			var TargetPos3 = Cube3.transform.position + offset;
			if (smooth) {
				transform.position = Vector3.Lerp (transform.position, TargetPos3, smoothFactor);
			} else {
				transform.position = TargetPos3;

			}
		}

		if (moveIndx == 3) {
		
			Price.text = Price04;

			// Turned back on by PS_LeftFunc.
			Next.interactable = false;

			StrenthProcess.fillAmount = 0.9f;
			PowerProcess.fillAmount = 0.7f;
			SpeedProcess.fillAmount = 0.9f;

			// Buys Tiger 04 --------

			if (PlayerPrefs.GetInt ("Tiger04") == 1) {
				Select.SetActive (true);
				Unlocked.SetActive (false);
			} else if (PlayerPrefs.GetInt ("Tiger04") == 0) {
				Select.SetActive (false);
				Unlocked.SetActive (true);
			}

			// ---------------------

			var TargetPos4 = Cube4.transform.position + offset;
			if (smooth) {
				transform.position = Vector3.Lerp (transform.position, TargetPos4, smoothFactor);
			} else {
				transform.position = TargetPos4;

			}

		}
	}

	/// <summary>
	/// Has no bound check of its own; it relies on Next being disabled at index 3. Its four key
	/// checks end in the Tiger04 state, which LateUpdate replaces for the new index.
	/// </summary>
	public void PS_RightFunc(){

		SoundScripts.Instance.PlaySounds (SoundScripts.Instance.BtnSound);

		Prev.interactable = true;
		moveIndx++;
		// Kept in step with moveIndx, so GlobalData.iTigerNo tracks the shown tiger even before
		// Selection sets it.
		GlobalData.iTigerNo++;

		// Buys Tiger 01 --------

		if (PlayerPrefs.GetInt ("Tiger01") == 1) {
			Select.SetActive (true);
			Unlocked.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Tiger01") == 0) {
			Select.SetActive (false);
			Unlocked.SetActive (true);
		}

		// Buys Tiger 02 --------

		if (PlayerPrefs.GetInt ("Tiger02") == 1) {
			Select.SetActive (true);
			Unlocked.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Tiger02") == 0) {
			Select.SetActive (false);
			Unlocked.SetActive (true);
		}

		// Buys Tiger 03 --------

		if (PlayerPrefs.GetInt ("Tiger03") == 1) {
			Select.SetActive (true);
			Unlocked.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Tiger03") == 0) {
			Select.SetActive (false);
			Unlocked.SetActive (true);
		}

		// Buys Tiger 04 --------

		if (PlayerPrefs.GetInt ("Tiger04") == 1) {
			Select.SetActive (true);
			Unlocked.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Tiger04") == 0) {
			Select.SetActive (false);
			Unlocked.SetActive (true);
		}
	
	}

	/// <summary>
	/// Mirror of PS_RightFunc; it relies on Prev being disabled at index 0.
	/// </summary>
	public void PS_LeftFunc(){

		SoundScripts.Instance.PlaySounds (SoundScripts.Instance.BtnSound);

		Next.interactable = true;
		moveIndx--;
		GlobalData.iTigerNo--;

		// Buys Tiger 01 --------

		if (PlayerPrefs.GetInt ("Tiger01") == 1) {
			Select.SetActive (true);
			Unlocked.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Tiger01") == 0) {
			Select.SetActive (false);
			Unlocked.SetActive (true);
		}

		// Buys Tiger 02 --------

		if (PlayerPrefs.GetInt ("Tiger02") == 1) {
			Select.SetActive (true);
			Unlocked.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Tiger02") == 0) {
			Select.SetActive (false);
			Unlocked.SetActive (true);
		}

		// Buys Tiger 03 --------

		if (PlayerPrefs.GetInt ("Tiger03") == 1) {
			Select.SetActive (true);
			Unlocked.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Tiger03") == 0) {
			Select.SetActive (false);
			Unlocked.SetActive (true);
		}

		// Buys Tiger 04 --------

		if (PlayerPrefs.GetInt ("Tiger04") == 1) {
			Select.SetActive (true);
			Unlocked.SetActive (false);
		} else if (PlayerPrefs.GetInt ("Tiger04") == 0) {
			Select.SetActive (false);
			Unlocked.SetActive (true);
		}

	}

	// In-App Button ------------

	public void UnlockedBtn(){

		SoundScripts.Instance.PlaySounds (SoundScripts.Instance.BtnSound);

		// The costs 3500, 4000 and 4500 are fixed here, apart from the Price02 to Price04 texts.
		// Index 0 buys nothing. With 5000 coins at index 2, the check passes, 1000 is left and
		// Tiger03 becomes 1.
		if (moveIndx == 1) {
		
			if (PlayerPrefs.GetInt ("TotalMoney") >= 3500) {

				// Tiger 02 ------

				PlayerPrefs.SetInt ("TotalMoney", PlayerPrefs.GetInt ("TotalMoney") - 3500);
				// The ownership flag is written after the debit. From then on LateUpdate keeps
				// showing Select for this index.
				PlayerPrefs.SetInt ("Tiger02", 1);

				Unlocked.SetActive (false);
				Select.SetActive (true);

			} else {

				// On a shortfall nothing is debited; only the not-enough canvas opens.
				Firstscene.Instance.FS_NotEnoughCanvas.SetActive (true);
			}

		}

		if (moveIndx == 2) {

			if (PlayerPrefs.GetInt ("TotalMoney") >= 4000) {

				// Tiger 03 -----

				PlayerPrefs.SetInt ("TotalMoney", PlayerPrefs.GetInt ("TotalMoney") - 4000);
				PlayerPrefs.SetInt ("Tiger03", 1);

				Unlocked.SetActive (false);
				Select.SetActive (true);

			} else {
				Firstscene.Instance.FS_NotEnoughCanvas.SetActive (true);
			}

		}

		if (moveIndx == 3) {

			if (PlayerPrefs.GetInt ("TotalMoney") >= 4500) {

				// Tiger 04 -----

				PlayerPrefs.SetInt ("TotalMoney", PlayerPrefs.GetInt ("TotalMoney") - 4500);
				PlayerPrefs.SetInt ("Tiger04", 1);

				Unlocked.SetActive (false);
				Select.SetActive (true);

			} else {
				Firstscene.Instance.FS_NotEnoughCanvas.SetActive (true);

			}
		}
	}

	/// <summary>
	/// A tiger can be chosen here whatever its Tiger key holds, since only the visible panel limits
	/// this.
	/// </summary>
	public void Selection(){

		SoundScripts.Instance.PlaySounds (SoundScripts.Instance.BtnSound);

		if (moveIndx == 0) {
			// Sets the value outright, which removes any drift built up by the relative changes in
			// PS_RightFunc and PS_LeftFunc.
			GlobalData.iTigerNo = 0;
		}

		if (moveIndx == 1) {
			GlobalData.iTigerNo = 1;
		}

		if (moveIndx == 2) {
			GlobalData.iTigerNo = 2;
		}

		if (moveIndx == 3) {
			GlobalData.iTigerNo = 3;
		}

		// Only shows the loading object; no scene is loaded in this method.
		Loading.SetActive (true);

	}

	public void CoinBar(){

		SoundScripts.Instance.PlaySounds (SoundScripts.Instance.BtnSound);

		// Hands off to Firstscene's handler, the same object UnlockedBtn uses on a shortfall.
		Firstscene.Instance.FS_NotEnoughCanvasFun ();
		
	}

	public void Back(){

		SoundScripts.Instance.PlaySounds (SoundScripts.Instance.BtnSound);

		// Loads the scene at build index 1 by number, so it depends on the build order.
		Application.LoadLevel (1);

	}

}

/*
 * Sets up the persistent front-end controller: on start it keeps itself alive across scene loads,
 * writes first-run defaults to PlayerPrefs, and loads scene 1. It then serves button handlers for
 * navigation, panel switching, ads and the upgrade shop. Coin spending reads and writes the
 * "TotalMoney" PlayerPrefs key directly, and a successful purchase starts a coroutine that
 * animates a player stat toward its maximum over several frames. Failed purchases set one
 * GlobalData flag, which FS_NotEnoughCanvasFun reads and clears to show the coin shortfall.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;

public class Firstscene : MonoBehaviour
{
	/// <summary>
	/// Static handle assigned in Start; handlers and coroutines here also reach the UI through it.
	/// </summary>
	public static Firstscene Instance;

	public Image StarImg;

	public Sprite star1;

	public Sprite star2;

	public Sprite star3;

	public GameObject AnimalCoinAnim;

	public Text SText11;

	public Text SText12;

	public Text SText13;

	public Text SText14;

	public Text Text_Money;

	public Text Up_Text_Money;

	public Text FS_HavingCoinTxt;

	public Text FS_NeedCoinTxt;

	public Text SText21;

	public Text SText22;

	public Text SText23;

	public Text SText24;

	public Text SText31;

	public Text SText32;

	public Text SText33;

	public Text SText34;

	public Text SText41;

	public Text SText42;

	public Text SText43;

	public Text SText44;

	public Text SText51;

	public Text SText52;

	public Text SText53;

	public Text SText54;

	public Text SText61;

	public Text SText62;

	public Text SText63;

	public Text SText64;

	public Text SText71;

	public Text SText72;

	public Text SText73;

	public Text SText74;

	public string FamilyTaskMsgBag;

	public bool CheckCompleteFlag;

	public Text UpName1;

	public Text UpVal1;

	public Text Uslash;

	public Text UpVal2;

	public Text UpName31;

	public Text UpVal32;

	public Text UpVal34;

	public Text Uslash1;

	public Text Uslash2;

	public Text UpName21;

	public Text UpVal22;

	public Text UpVal24;

	public Text UpName41;

	public Text UpVal42;

	public Text UpVal44;

	public Text Uslash4;

	public Text UpName51;

	public Text UpVal52;

	public Text UpVal54;

	public Text Uslash5;

	public Text UpName61;

	public Text UpVal62;

	public Text UpVal64;

	public Text Uslash6;

	public Text UpName71;

	public Text UpVal72;

	public Text UpVal74;

	public Text Uslash7;

	public Text ExtraBonusTxt;

	public Text Up_HealthTxt;

	public Text Up_Energytxt;

	public Text Up_Watertxt;

	public Text Up_Hungrytxt;

	public Image UP_Health;

	public Image UP_Energy;

	public Image UP_Water;

	public Image UP_Hungry;

	public GameObject BuyHealthBtn;

	public GameObject BuyEnergyBtn;

	public GameObject BuyHungerBtn;

	public GameObject BuyThirtBtn;

	public GameObject ObjectiveeeeeBtn;

	public GameObject FS_UpgradeCanvas;

	public GameObject TopBar;

	public GameObject PauseCanvas;

	public GameObject Canvas;

	public GameObject Failcanvas;

	public GameObject FS_NotEnoughCanvas;

	public GameObject FS_FirsetTimeUpdatePanel;

	public GameObject p_resume;

	public GameObject p_retry;

	public GameObject p_mainmenu;

	public GameObject InfoImage;

	public GameObject NextBTN;

	public GameObject HandImag;

	public GameObject Clocsehand;

	public Image Header;

	public Image Bg;

	public Sprite FS_ObjMsgbg;

	private bool updateBool;

	private iTween.EaseType AllEaseType = iTween.EaseType.easeOutExpo;

	private float ItweenTime = 0.75f;

	/// <summary>
	/// Panels are picked by GameObject name in VisibleObOffUpdatePanel; indices 0 and 2 are also
	/// used directly by the close handlers, so reordering the list changes which panels those
	/// handlers touch.
	/// </summary>
	public List<GameObject> FS_UpdatePanelList;

	/// <summary>
	/// Coin prices for the four stat purchases, subtracted from "TotalMoney" and used to work out
	/// the shortfall shown when coins run out.
	/// </summary>
	public int shopHealth = 500;

	public int ShopEnergy = 500;

	public int ShopWater = 500;

	public int ShopHunger = 500;

	/// <summary>
	/// Screen tag compared in FS_Back to choose the back action; Start sets it to "1FirstScene".
	/// </summary>
	public string FS_ScreenStrVal = string.Empty;

	public bool FirstTimeCheckMsgFlag = true;

	public void FS_UpdateBtnVisibleOnOffFunc(bool FS_UpgradeBtnFlag, bool FS_Flag, bool FS_ShopBtnFlag)
	{
	}

	private void Start()
	{
		Clocsehand.SetActive(false);
		// Marks the object to survive scene loads, so the LoadLevel call below replaces the scene
		// without destroying this controller or the UI it references.
		DontDestroyOnLoad(gameObject);
		ObjectiveeeeeBtn.SetActive(false);
		Instance = this;
		FS_ScreenStrVal = "1FirstScene";
		InfoImage.SetActive(false);
		Application.LoadLevel(1);
		// Each default is written only when its key is missing, so values saved on an earlier run
		// are kept; a new player starts with 2000 coins and "Tiger01" set to 1.
		if (!PlayerPrefs.HasKey("iLevelNo"))
		{
			PlayerPrefs.SetInt("iLevelNo", 0);
		}
		if (!PlayerPrefs.HasKey("Tiger01"))
		{
			PlayerPrefs.SetInt("Tiger01", 1);
		}
		if (!PlayerPrefs.HasKey("Tiger02"))
		{
			PlayerPrefs.SetInt("Tiger02", 0);
		}
		if (!PlayerPrefs.HasKey("Tiger03"))
		{
			PlayerPrefs.SetInt("Tiger03", 0);
		}
		if (!PlayerPrefs.HasKey("Tiger04"))
		{
			PlayerPrefs.SetInt("Tiger04", 0);
		}
		if (!PlayerPrefs.HasKey("Info"))
		{
			PlayerPrefs.SetInt("Info", 0);
		}
		if (!PlayerPrefs.HasKey("TotalMoney"))
		{
			PlayerPrefs.SetInt("TotalMoney", 2000);
		}
		if (!PlayerPrefs.HasKey("Val1"))
		{
			PlayerPrefs.SetInt("Val1", 0);
		}
		if (!PlayerPrefs.HasKey("Info"))
		{
			PlayerPrefs.SetInt("Info", 0);
		}
		if (!PlayerPrefs.HasKey("Str1"))
		{
			PlayerPrefs.SetInt("Str1", 0);
		}
		if (!PlayerPrefs.HasKey("Str2"))
		{
			PlayerPrefs.SetInt("Str2", 0);
		}
		if (!PlayerPrefs.HasKey("Str3"))
		{
			PlayerPrefs.SetInt("Str3", 0);
		}
		if (!PlayerPrefs.HasKey("Str4"))
		{
			PlayerPrefs.SetInt("Str4", 0);
		}
		if (!PlayerPrefs.HasKey("Str5"))
		{
			PlayerPrefs.SetInt("Str5", 0);
		}
		if (!PlayerPrefs.HasKey("Str6"))
		{
			PlayerPrefs.SetInt("Str6", 0);
		}
		if (!PlayerPrefs.HasKey("Str7"))
		{
			PlayerPrefs.SetInt("Str7", 0);
		}
		if (!PlayerPrefs.HasKey("Str8"))
		{
			PlayerPrefs.SetInt("Str8", 0);
		}
		if (!PlayerPrefs.HasKey("Str9"))
		{
			PlayerPrefs.SetInt("Str9", 0);
		}
		if (!PlayerPrefs.HasKey("Str10"))
		{
			PlayerPrefs.SetInt("Str10", 0);
		}
		if (!PlayerPrefs.HasKey("Str11"))
		{
			PlayerPrefs.SetInt("Str11", 0);
		}
		if (!PlayerPrefs.HasKey("Str12"))
		{
			PlayerPrefs.SetInt("Str12", 0);
		}
		if (!PlayerPrefs.HasKey("Str13"))
		{
			PlayerPrefs.SetInt("Str13", 0);
		}
		if (!PlayerPrefs.HasKey("Str14"))
		{
			PlayerPrefs.SetInt("Str14", 0);
		}
		if (!PlayerPrefs.HasKey("Str15"))
		{
			PlayerPrefs.SetInt("Str15", 0);
		}
	}

	private void Update()
	{
		// Both money labels are rewritten from PlayerPrefs every frame, so any change to
		// "TotalMoney" shows on the next frame.
		Instance.Text_Money.text = PlayerPrefs.GetInt("TotalMoney").ToString();
		Instance.Up_Text_Money.text = PlayerPrefs.GetInt("TotalMoney").ToString();
	}

	public void VisibleObOffUpdatePanel(string PenalScreenName)
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.PopupSound);
		GlobalData.IsPopup = true;
		if (!FS_UpgradeCanvas.activeSelf)
		{
			FS_UpgradeCanvas.SetActive(false);
		}
		// Shows every panel whose name equals the argument and hides every other active one; a
		// name with no match leaves all panels hidden.
		for (int i = 0; i < FS_UpdatePanelList.Count; i++)
		{
			if (FS_UpdatePanelList[i].name == PenalScreenName)
			{
				FS_UpdatePanelList[i].SetActive(true);
			}
			else if (FS_UpdatePanelList[i].activeSelf)
			{
				FS_UpdatePanelList[i].SetActive(false);
			}
		}
		// Only the objective panel also starts the family-message coroutine on PLAYAREA.
		if (PenalScreenName == "ObjectPanel")
		{
			StartCoroutine(PLAYAREA.Instance.UpdateFamilyMgsFunc());
		}
	}

	public void BuYCoin()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);
		Instance.FS_UpdateBtnVisibleOnOffFunc(false, false, true);
		VisibleObOffUpdatePanel("SHOPPanel");
	}

	public void FS_Back()
	{
		print(FS_ScreenStrVal);
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BackCloseBtnSound);
		// On "2MainScene" nothing happens after the sound; for the level and mission screens the
		// top bar is hidden and scene 1 loads asynchronously; any other tag only plays the sound.
		if (FS_ScreenStrVal == "2MainScene")
		{
			return;
		}
		if (FS_ScreenStrVal == "4Level Scene")
		{
			TopBar.SetActive(false);
			Application.LoadLevelAsync(1);
		}
		else if (FS_ScreenStrVal == "MissionScelectionScreen")
		{
			TopBar.SetActive(false);
			Application.LoadLevelAsync(1);
		}
	}

	public void OnResume()
	{
		PLAYAREA.Instance.OnResume();
	}

	public void OnRetry()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);
		Canvas.SetActive(false);
		// Reloads the scene that is currently loaded, by its build index.
		Application.LoadLevel(Application.loadedLevel);
	}

	public void OnMAinMenu()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);
		Instance.FS_UpdateBtnVisibleOnOffFunc(false, true, false);
		Application.LoadLevel(2);
	}

	public void OnNext()
	{
		CheckCompleteFlag = true;
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);
		// Advances the shared level counter; once it passes 15 (for example 15 becomes 16) scene 1
		// loads, otherwise the current scene reloads.
		GlobalData.iLevelNo++;
		if (GlobalData.iLevelNo > 15)
		{
			Application.LoadLevelAsync(1);
		}
		else
		{
			Application.LoadLevelAsync(Application.loadedLevel);
		}
	}

	public void OnMore()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);
		Application.OpenURL(GlobalData.MoreGame);
	}

	public void OnRate()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);
		Application.OpenURL(GlobalData.RateGame);
	}

	/// <summary>
	/// Takes health as a fraction from 0 to 1, used directly as the bar fill; the label shows it
	/// times 100, truncated, so 0.999 reads "99".
	/// </summary>
	public void HealthUpdateFunc(float HealthValTemp)
	{
		FPSPlayer.Instance.Health_val = HealthValTemp;
		FPSPlayer.Instance.healthbar.fillAmount = FPSPlayer.Instance.Health_val;
		UP_Health.fillAmount = FPSPlayer.Instance.Health_val;
		Up_HealthTxt.text = ((int)(FPSPlayer.Instance.Health_val * 100f)).ToString();
	}

	public void EnergyUpdateFunc(float EnergyValTemp)
	{
		FPSPlayer.Instance.Energy_Val = EnergyValTemp;
		FPSPlayer.Instance.EnergyBar.value = FPSPlayer.Instance.Energy_Val;
		UP_Energy.fillAmount = FPSPlayer.Instance.Energy_Val;
		Up_Energytxt.text = ((int)(FPSPlayer.Instance.Energy_Val * 100f)).ToString();
	}

	public void HungryUpdateFunc(float HungryValTemp)
	{
		FPSPlayer.Instance.Hungry_Val = HungryValTemp;
		FPSPlayer.Instance.HungryBAr.value = FPSPlayer.Instance.Hungry_Val;
		UP_Hungry.fillAmount = FPSPlayer.Instance.Hungry_Val;
		Up_Hungrytxt.text = ((int)(FPSPlayer.Instance.Hungry_Val * 100f)).ToString();
	}

	/// <summary>
	/// Same 0 to 1 pattern as the other stat updaters, but the in-game bar driven here belongs to
	/// PLAYAREA instead of FPSPlayer.
	/// </summary>
	public void WaterUpdateFunc(float WaterValTemp)
	{
		FPSPlayer.Instance.Water_Val = WaterValTemp;
		PLAYAREA.Instance.WaterProgressBar.value = FPSPlayer.Instance.Water_Val;
		Up_Watertxt.text = ((int)(FPSPlayer.Instance.Water_Val * 100f)).ToString();
		UP_Water.fillAmount = FPSPlayer.Instance.Water_Val;
	}

	public void UP_Buy_Health()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);
		// Health is bought only while hit points are below 200; at 200 the handler does nothing
		// after the click sound.
		if (FPSPlayer.Instance.hitPoints < 200f)
		{
			FPSRigidBodyWalker.Instance.Redimg.SetActive(false);
			if (PlayerPrefs.GetInt("TotalMoney") >= shopHealth)
			{
				// Coins are taken before the refill animation starts; from 100 hit points, steps
				// of 6.25 reach 200 in 16 frames.
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - shopHealth);
				StartCoroutine(UpHealthSliderFunc(FPSPlayer.Instance.hitPoints, 200f, 6.25f));
				Instance.Up_Text_Money.text = PlayerPrefs.GetInt("TotalMoney").ToString();
				// While "Info" is 0 a purchase swaps the pointing hand for the close hint; after
				// FS_CloseBtnFunc writes 1, both are hidden.
				if (PlayerPrefs.GetInt("Info") == 0)
				{
					HandImag.SetActive(false);
					Clocsehand.SetActive(true);
				}
				else if (PlayerPrefs.GetInt("Info") == 1)
				{
					HandImag.SetActive(false);
					Clocsehand.SetActive(false);
				}
			}
			else
			{
				// Records which item failed so FS_NotEnoughCanvasFun can show that item's price
				// minus current coins.
				GlobalData.IsHealth = true;
				FS_NotEnoughCanvasFun();
			}
		}
	}

	public void UP_Buy_Water()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);
		FPSRigidBodyWalker.Instance.Redimg.SetActive(false);
		// Water, energy and hunger use a 0 to 1 scale; steps of 0.0625 refill from 0 in 16 frames,
		// or from 0.5 in 8.
		if (FPSPlayer.Instance.Water_Val < 1f)
		{
			if (PlayerPrefs.GetInt("TotalMoney") >= ShopWater)
			{
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - ShopWater);
				StartCoroutine(UpWaterSliderFunc(FPSPlayer.Instance.Water_Val, 1f, 0.0625f));
				Instance.Up_Text_Money.text = PlayerPrefs.GetInt("TotalMoney").ToString();
				if (PlayerPrefs.GetInt("Info") == 0)
				{
					HandImag.SetActive(false);
					Clocsehand.SetActive(true);
				}
				else if (PlayerPrefs.GetInt("Info") == 1)
				{
					HandImag.SetActive(false);
					Clocsehand.SetActive(false);
				}
			}
			else
			{
				GlobalData.IsWater = true;
				FS_NotEnoughCanvasFun();
			}
		}
	}

	public void UP_Buy_Energy()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);
		FPSRigidBodyWalker.Instance.Redimg.SetActive(false);
		if (FPSPlayer.Instance.Energy_Val < 1f)
		{
			if (PlayerPrefs.GetInt("TotalMoney") >= ShopEnergy)
			{
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - ShopEnergy);
				StartCoroutine(UpEnergySliderFunc(FPSPlayer.Instance.Energy_Val, 1f, 0.0625f));
				Instance.Up_Text_Money.text = PlayerPrefs.GetInt("TotalMoney").ToString();
				if (PlayerPrefs.GetInt("Info") == 0)
				{
					HandImag.SetActive(false);
					Clocsehand.SetActive(true);
				}
				else if (PlayerPrefs.GetInt("Info") == 1)
				{
					HandImag.SetActive(false);
					Clocsehand.SetActive(false);
				}
			}
			else
			{
				GlobalData.IsEnergy = true;
				FS_NotEnoughCanvasFun();
			}
		}
	}

	public void UP_Buy_Hunger()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);
		FPSRigidBodyWalker.Instance.Redimg.SetActive(false);
		if (FPSPlayer.Instance.Hungry_Val < 1f)
		{
			if (PlayerPrefs.GetInt("TotalMoney") >= ShopHunger)
			{
				PlayerPrefs.SetInt("TotalMoney", PlayerPrefs.GetInt("TotalMoney") - ShopHunger);
				StartCoroutine(UpHungerSliderFunc(FPSPlayer.Instance.Hungry_Val, 1f, 0.0625f));
				Instance.Up_Text_Money.text = PlayerPrefs.GetInt("TotalMoney").ToString();
				if (PlayerPrefs.GetInt("Info") == 0)
				{
					HandImag.SetActive(false);
					Clocsehand.SetActive(true);
				}
				if (PlayerPrefs.GetInt("Info") == 1)
				{
					HandImag.SetActive(false);
					Clocsehand.SetActive(false);
				}
			}
			else
			{
				GlobalData.IsHunger = true;
				FS_NotEnoughCanvasFun();
			}
		}
	}

	public void ObJectivePanell()
	{
		GlobalData.IsPopup = false;
		ObjectiveeeeeBtn.SetActive(false);
	}

	public void FS_OKBtnFunc()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BtnSound);
		FS_FirsetTimeUpdatePanel.SetActive(false);
		GlobalData.IsPopup = false;
	}

	public void FS_CloseBtnFunc()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BackCloseBtnSound);
		HandImag.SetActive(false);
		Clocsehand.SetActive(false);
		PLAYAREA.Instance.Info2.SetActive(false);
		// Writing 1 to "Info" changes later purchases to hide both hand images.
		PlayerPrefs.SetInt("Info", 1);
		FS_UpdatePanelList[0].SetActive(false);
		GlobalData.IsPopup = false;
		// Set when the shop was opened from the not-enough popup, so closing the shop returns to
		// that popup.
		if (GlobalData.isShopBtnClick)
		{
			FS_NotEnoughCanvas.SetActive(true);
			GlobalData.isShopBtnClick = false;
		}
	}

	public void FS_NotEnoughCanvasFun()
	{
		FS_NotEnoughCanvas.SetActive(true);
		Canvas.SetActive(false);
		FS_HavingCoinTxt.text = PlayerPrefs.GetInt("TotalMoney").ToString();
		// Only the first flag set, in the order health, energy, water, hunger, is read and
		// cleared; with price 500 and 320 coins the needed text is "180".
		if (GlobalData.IsHealth)
		{
			FS_NeedCoinTxt.text = (shopHealth - PlayerPrefs.GetInt("TotalMoney")).ToString();
			GlobalData.IsHealth = false;
		}
		else if (GlobalData.IsEnergy)
		{
			FS_NeedCoinTxt.text = (ShopEnergy - PlayerPrefs.GetInt("TotalMoney")).ToString();
			GlobalData.IsEnergy = false;
		}
		else if (GlobalData.IsWater)
		{
			FS_NeedCoinTxt.text = (ShopWater - PlayerPrefs.GetInt("TotalMoney")).ToString();
			GlobalData.IsWater = false;
		}
		else if (GlobalData.IsHunger)
		{
			FS_NeedCoinTxt.text = (ShopHunger - PlayerPrefs.GetInt("TotalMoney")).ToString();
			GlobalData.IsHunger = false;
		}
		GlobalData.IsPopup = false;
	}

	public void FS_NotEnoughCanvasCloseFun()
	{
		VisibleObOffUpdatePanel("UpgradePanel");
		FS_NotEnoughCanvas.SetActive(false);
		// After showing "UpgradePanel" by name, the panel at index 2 is also forced on.
		FS_UpdatePanelList[2].SetActive(true);
	}

	public void FS_NotEnoughOnShopFun()
	{
		Instance.FS_UpdateBtnVisibleOnOffFunc(false, false, true);
		VisibleObOffUpdatePanel("SHOPPanel");
		FS_NotEnoughCanvas.SetActive(false);
		GlobalData.isShopBtnClick = true;
	}

	/// <summary>
	/// Slides an object in: remembers its start x and y, resets its scale, offsets it by the
	/// distances, waits TimeVal seconds, then tweens it back to the remembered position. Xpos and
	/// Ypos only switch the offset on when nonzero; their values are not otherwise used.
	/// </summary>
	public IEnumerator MoveXYPosFunc(GameObject MoveObj, float Xpos, float Ypos, float DistanceX, float DistanceY, float TimeVal)
	{
		float currposX = MoveObj.transform.position.x;
		float currposY = MoveObj.transform.position.y;
		MoveObj.transform.localScale = Vector3.one;
		if (Xpos != 0f)
		{
			MoveObj.transform.position = new Vector3(MoveObj.transform.position.x + DistanceX, MoveObj.transform.position.y, MoveObj.transform.position.z);
		}
		if (Ypos != 0f)
		{
			MoveObj.transform.position = new Vector3(MoveObj.transform.position.x, MoveObj.transform.position.y + DistanceY, MoveObj.transform.position.z);
		}
		yield return new WaitForSeconds(TimeVal);
		iTween.MoveTo(MoveObj.gameObject, iTween.Hash("x", currposX, "y", currposY, "time", ItweenTime, "easetype", AllEaseType));
	}

	public IEnumerator FadeOut(Image ImgObj, float AlphaVal, float Speed)
	{
		// Raises alpha by deltaTime times Speed each frame until it reaches AlphaVal; the last
		// step can go slightly past the target.
		while (ImgObj.color.a < AlphaVal)
		{
			ImgObj.color = new Color(ImgObj.color.r, ImgObj.color.g, ImgObj.color.b, ImgObj.color.a + Time.deltaTime * Speed);
			yield return null;
		}
		yield return null;
	}

	/// <summary>
	/// Works in hit point units: each frame moves CurrVal one step toward the target and clamps so
	/// it ends exactly there. Hit points store the truncated value and Health_val is that divided
	/// by 200, so 106.25 gives 106 and 0.53. Only the rising branch plays the bar sound.
	/// </summary>
	public IEnumerator UpHealthSliderFunc(float CurrVal, float IncressVal, float Speed)
	{
		if (CurrVal < IncressVal)
		{
			while (CurrVal < IncressVal)
			{
				CurrVal += Speed;
				if (CurrVal > IncressVal)
				{
					CurrVal = IncressVal;
				}
				FPSPlayer.Instance.hitPoints = (int)CurrVal;
				FPSPlayer.Instance.Health_val = FPSPlayer.Instance.hitPoints / 200f;
				HealthUpdateFunc(FPSPlayer.Instance.Health_val);
				SoundScripts.Instance.PlaySounds(SoundScripts.Instance.IncBarVAlSound);
				yield return null;
			}
		}
		else
		{
			while (CurrVal > IncressVal)
			{
				CurrVal -= Speed;
				if (CurrVal < IncressVal)
				{
					CurrVal = IncressVal;
				}
				FPSPlayer.Instance.hitPoints = (int)CurrVal;
				FPSPlayer.Instance.Health_val = FPSPlayer.Instance.hitPoints / 200f;
				HealthUpdateFunc(FPSPlayer.Instance.Health_val);
				yield return null;
			}
		}
		yield return null;
	}

	/// <summary>
	/// Moves the value toward the target on the 0 to 1 scale by one step per frame, clamped to end
	/// exactly on the target, and pushes each step to the bars; only rising plays the sound.
	/// </summary>
	public IEnumerator UpEnergySliderFunc(float CurrVal, float IncressVal, float Speed)
	{
		if (CurrVal < IncressVal)
		{
			while (CurrVal < IncressVal)
			{
				CurrVal += Speed;
				if (CurrVal > IncressVal)
				{
					CurrVal = IncressVal;
				}
				FPSPlayer.Instance.Energy_Val = CurrVal;
				Instance.EnergyUpdateFunc(FPSPlayer.Instance.Energy_Val);
				SoundScripts.Instance.PlaySounds(SoundScripts.Instance.IncBarVAlSound);
				yield return null;
			}
		}
		else
		{
			while (CurrVal > IncressVal)
			{
				CurrVal -= Speed;
				if (CurrVal < IncressVal)
				{
					CurrVal = IncressVal;
				}
				FPSPlayer.Instance.Energy_Val = CurrVal;
				Instance.EnergyUpdateFunc(FPSPlayer.Instance.Energy_Val);
				yield return null;
			}
		}
		yield return null;
	}

	/// <summary>
	/// Same stepping and clamping as the energy slider, applied to hunger.
	/// </summary>
	public IEnumerator UpHungerSliderFunc(float CurrVal, float IncressVal, float Speed)
	{
		if (CurrVal < IncressVal)
		{
			while (CurrVal < IncressVal)
			{
				CurrVal += Speed;
				if (CurrVal > IncressVal)
				{
					CurrVal = IncressVal;
				}
				FPSPlayer.Instance.Hungry_Val = CurrVal;
				Instance.HungryUpdateFunc(FPSPlayer.Instance.Hungry_Val);
				SoundScripts.Instance.PlaySounds(SoundScripts.Instance.IncBarVAlSound);
				yield return null;
			}
		}
		else
		{
			while (CurrVal > IncressVal)
			{
				CurrVal -= Speed;
				if (CurrVal < IncressVal)
				{
					CurrVal = IncressVal;
				}
				FPSPlayer.Instance.Hungry_Val = CurrVal;
				Instance.HungryUpdateFunc(FPSPlayer.Instance.Hungry_Val);
				yield return null;
			}
		}
		yield return null;
	}

	/// <summary>
	/// Same stepping and clamping as the energy slider, applied to water.
	/// </summary>
	public IEnumerator UpWaterSliderFunc(float CurrVal, float IncressVal, float Speed)
	{
		if (CurrVal < IncressVal)
		{
			while (CurrVal < IncressVal)
			{
				CurrVal += Speed;
				if (CurrVal > IncressVal)
				{
					CurrVal = IncressVal;
				}
				FPSPlayer.Instance.Water_Val = CurrVal;
				WaterUpdateFunc(FPSPlayer.Instance.Water_Val);
				SoundScripts.Instance.PlaySounds(SoundScripts.Instance.IncBarVAlSound);
				yield return null;
			}
		}
		else
		{
			while (CurrVal > IncressVal)
			{
				CurrVal -= Speed;
				if (CurrVal < IncressVal)
				{
					CurrVal = IncressVal;
				}
				FPSPlayer.Instance.Water_Val = CurrVal;
				WaterUpdateFunc(FPSPlayer.Instance.Water_Val);
				yield return null;
			}
		}
		yield return null;
	}

	public void VIDEOADD()
	{
		SoundScripts.Instance.PlaySounds(SoundScripts.Instance.BackCloseBtnSound);
		// With a connection, asks the ads helper to show an ad with the listed flags; without one,
		// a native alert appears whose OK button only logs.
		if (AllAdsScript.Instance.IsInternetConnection())
		{
			AllAdsScript.Instance.ShowAllAdsFunc(GoogleMobileAds.Api.AdPosition.Bottom, false, false, false, true, false, false);
		}
		else
		{
			TheNextFlow.UnityPlugins.MobileNativePopups.OpenAlertDialog("InternetConnection", "No InternetConnection...", "OK", delegate
			{
				Debug.Log("OK was pressed");
			});
		}
	}
}

/*
 * Fresh-start tests for the branches behind the features. They cover refills with too few coins or
 * full bars, which levels are open, star counts out of range, tigers one coin short, the last
 * level, back buttons, level-select modes, the alert shown with no network, and progress kept
 * across a second start.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules and branches that the features rest on.</summary>
public class RuleTests : GameTest
{
	[Fact]
	public void RefillWithTooFewCoinsShowsTheShortfallAndAtFullBuysNothing ()
	{
		ToPlayArea ();
		// With 320 coins the water refill is short, so the popup shows 180 needed and the water
		// flag and value stay untouched.
		PlayerPrefs.SetInt ("TotalMoney", 320);
		FPSPlayer.Instance.Water_Val = 0.5f;
		Do ("click Firstscene.UP_Buy_Water");
		Assert.True (Shown ("FS_NotEnoughCanvas"));
		Assert.Equal ("180", Get<Text> ("FS_NeedCoinTxt").text);
		Assert.False (GlobalData.IsWater);
		Assert.Equal (0.5f, FPSPlayer.Instance.Water_Val);
		// Bars the test did not lower are clicked with enough money, yet nothing is spent and the
		// popup stays hidden.
		PlayerPrefs.SetInt ("TotalMoney", 2000);
		Engine.Find ("FS_NotEnoughCanvas").SetActive (false);
		Do ("click Firstscene.UP_Buy_Health", "click Firstscene.UP_Buy_Energy", "wait 0.2");
		Assert.Equal (2000, PlayerPrefs.GetInt ("TotalMoney"));
		Assert.False (Shown ("FS_NotEnoughCanvas"));
	}

	[Fact]
	public void LevelsOpenUpToOnePastTheSavedLevel ()
	{
		// A saved level of 2 opens levels up to 3, and level 4 stays locked.
		PlayerPrefs.SetInt ("iLevelNo", 2);
		ToLevelSelect ();
		Assert.True (Shown ("LV3"));
		Assert.False (Shown ("Lock3"));
		Assert.False (Shown ("LV4"));
		Assert.True (Shown ("Lock4"));
	}

	[Fact]
	public void StarCountOutsideZeroToThreeKeepsTheSprite ()
	{
		// 7 is outside 0 to 3 and leaves the button's own sprite, while 2 on the next level still
		// maps to star2.
		PlayerPrefs.SetInt ("Str15", 7);
		PlayerPrefs.SetInt ("Str14", 2);
		ToLevelSelect ();
		Assert.Equal ("LevelButton", Get<Image> ("LV15").sprite.name);
		Assert.Equal ("star2", Get<Image> ("LV14").sprite.name);
	}

	/// <summary>
	/// Each coin count is one below the price: 3499 against the 3500 of the second tiger, then 3999
	/// and 4499 for the next two.
	/// </summary>
	[Theory]
	[InlineData (1, 3499)]
	[InlineData (2, 3999)]
	[InlineData (3, 4499)]
	public void TigerWithTooFewCoinsIsNotBought (int tiger, int coins)
	{
		Do ("click MainSceneController.OnPlay", "wait 0.5");
		// Pressing right tiger times reaches tiger number tiger + 1, whose key is Tiger02 to
		// Tiger04.
		for (int i = 0; i < tiger; i++)
			Do ("click Playerselcetion.PS_RightFunc");
		PlayerPrefs.SetInt ("TotalMoney", coins);
		Do ("click Playerselcetion.UnlockedBtn", "wait 0.1");
		Assert.Equal (coins, PlayerPrefs.GetInt ("TotalMoney"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Tiger0" + (tiger + 1)));
		Assert.True (Shown ("FS_NotEnoughCanvas"));
		Assert.True (Shown ("Unlocked"));
	}

	[Fact]
	public void NextPastLevelFifteenGoesToTheMainMenu ()
	{
		ToPlayArea ();
		// Fifteen is the last level, so Next from it returns to scene 1.
		GlobalData.iLevelNo = 15;
		Do ("click Firstscene.OnNext", "wait 0.5");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void BackGoesToTheMainMenuFromEachScreenAndStaysThere ()
	{
		Do ("click Firstscene.FS_Back", "wait 0.5");
		Assert.Equal (1, Application.loadedLevel);
		// Scene 1 is already loaded at start, so back must not reload it. The log after the click
		// must hold no scene 1 load line.
		Assert.DoesNotContain ("-- scene 1 loaded", Printed.ToString ().Substring (Printed.ToString ().IndexOf ("> click Firstscene.FS_Back")));
		Do ("click MainSceneController.OnPlay", "wait 0.5", "click Playerselcetion.Back", "wait 0.1");
		Assert.Equal (1, Application.loadedLevel);
		ToLevelSelect ();
		Do ("click Firstscene.FS_Back", "wait 0.5");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectModesLockSoundAndButtonPop ()
	{
		ToLevelSelect ();
		// Mission mode clears the survival flag and shows its panel. The pop effect starts the
		// buttons at scale 0, and within 0.6 s they grow to 1 with no tilt.
		Do ("click LevelScreen.ModeSMissionFun", "click LevelScreen.LockBtn", "click LevelScreen.ButtonEffects01 LevelButtons");
		Assert.False (GlobalData.servivalMode);
		Assert.True (Shown ("MissionPanel"));
		Assert.Contains ("levelLock plays", Printed.ToString ());
		Assert.Equal (0f, Engine.Find ("LV1").transform.localScale.x);
		Do ("wait 0.6");
		Assert.Equal (Vector3.one, Engine.Find ("LV1").transform.localScale);
		Assert.Equal (0f, Engine.Find ("LV1").transform.eulerAngles.z);
		Do ("click LevelScreen.ModeSurvivalFun", "wait 0.5");
		Assert.True (GlobalData.servivalMode);
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void VideoButtonWithoutANetworkShowsTheAlert ()
	{
		// With no network, the alert appears, its OK press is logged and no ad is asked for.
		AllAdsScript.Instance.Connected = false;
		Do ("click Firstscene.VIDEOADD");
		Assert.Contains ("dialog \"InternetConnection\"", Printed.ToString ());
		Assert.Contains ("log: OK was pressed", Printed.ToString ());
		Assert.DoesNotContain ("ad asked for", Printed.ToString ());
	}

	[Fact]
	public void SecondStartKeepsSavedProgress ()
	{
		// Unlike the constructor, Start does not delete PlayerPrefs.txt. The saved values must
		// therefore survive, and the first-start seeding must not overwrite them.
		PlayerPrefs.SetInt ("TotalMoney", 700);
		PlayerPrefs.SetInt ("Tiger03", 1);
		PlayerPrefs.SetInt ("Str2", 3);
		Start ();
		Assert.Equal (700, PlayerPrefs.GetInt ("TotalMoney"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Tiger03"));
		Assert.Equal (3, PlayerPrefs.GetInt ("Str2"));
		Assert.Equal ("700", Get<Text> ("Text_Money").text);
	}
}

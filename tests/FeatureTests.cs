/*
 * Each test begins from the fresh start that GameTest's constructor makes, with no saved file. It
 * drives the game with text commands such as "click Class.Method arg" and "wait seconds". It then
 * checks PlayerPrefs, GlobalData statics, the loaded scene index, UI components found by name, and
 * the text the game printed. The tests show scene 1 as the main menu, 2 as tiger selection, 3 as
 * level select and 4 as the play area.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One short test for each thing the game offers a player.</summary>
public class FeatureTests : GameTest
{
	[Fact]
	public void FirstStartSeedsProgressPlaysMusicAndOpensTheMainMenu ()
	{
		// Nothing is set before these checks, so they read what the first start saved: 2000 coins,
		// the first tiger owned, and keys as far as the fourth tiger and the fifteenth star count.
		Assert.Equal (2000, PlayerPrefs.GetInt ("TotalMoney"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Tiger01"));
		Assert.True (PlayerPrefs.HasKey ("Tiger04") && PlayerPrefs.HasKey ("iLevelNo") && PlayerPrefs.HasKey ("Str15"));
		Assert.True (Get<AudioSource> ("BgMainToplay").isPlaying);
		Assert.Equal (1, Application.loadedLevel);
		// The money labels are read only after a 0.1 s wait, so they are expected to pick up the
		// changed PlayerPrefs value as time passes.
		PlayerPrefs.SetInt ("TotalMoney", 1234);
		Do ("wait 0.1");
		Assert.Equal ("1234", Get<Text> ("Text_Money").text);
		Assert.Equal ("1234", Get<Text> ("Up_Text_Money").text);
	}

	[Fact]
	public void MainMenuPlaysItsMusicOpensTheStoreAndPlayLoadsTheTigers ()
	{
		ToLevelSelect ();
		// Back from level select (scene 3) returns to scene 1, where the menu track plays again
		// and the level track stops.
		Do ("click Firstscene.FS_Back", "wait 0.5");
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (Get<AudioSource> ("BgMainToplay").isPlaying);
		Assert.False (Get<AudioSource> ("BGLEvEl").isPlaying);
		// More and Rate show up only as printed open lines with the GlobalData links. Play shows
		// Loading at once but reaches scene 2 only after the wait.
		Do ("click MainSceneController.OnMore", "click MainSceneController.OnRate", "click MainSceneController.OnPlay");
		Assert.Contains ("open " + GlobalData.MoreGame, Printed.ToString ());
		Assert.Contains ("open " + GlobalData.RateGame, Printed.ToString ());
		Assert.True (Shown ("Loading"));
		Do ("wait 0.5");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void TigerSelectionMovesBuysAndSelects ()
	{
		Do ("click MainSceneController.OnPlay", "wait 0.5", "click Playerselcetion.PS_RightFunc", "wait 0.5");
		// One step right shows the second tiger, with a price of 3500 and a strength fill of 0.4.
		Assert.Equal ("3500", Get<Text> ("Price").text);
		Assert.Equal (0.4f, Get<Image> ("StrenthProcess").fillAmount);
		Assert.True (Get<Button> ("Prev").interactable);
		Assert.True (Shown ("Unlocked"));
		// Half a second after the step, the selector sits just under x = 10, so it slides there
		// over time.
		Assert.InRange (Engine.Find ("Playerselcetion").transform.position.x, 9.9f, 10f);
		PlayerPrefs.SetInt ("TotalMoney", 5000);
		Do ("click Playerselcetion.UnlockedBtn");
		// 5000 - 3500 = 1500, so the unlock takes exactly the shown price and saves Tiger02 as
		// owned.
		Assert.Equal (1500, PlayerPrefs.GetInt ("TotalMoney"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Tiger02"));
		Assert.True (Shown ("Select"));
		Do ("click Playerselcetion.CoinBar");
		Assert.True (Shown ("FS_NotEnoughCanvas"));
		Do ("click Playerselcetion.Selection", "wait 0.5");
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectOpensSavedLevelsShowsStarsAndLoadsThePickedOne ()
	{
		// Three stars saved for level 1 must show the star3 sprite. Level 2, left as the first
		// start saved it, shows star0 and stays locked.
		PlayerPrefs.SetInt ("Str1", 3);
		ToLevelSelect ();
		Assert.True (Shown ("LV1"));
		Assert.False (Shown ("Lock1"));
		Assert.False (Shown ("LV2"));
		Assert.True (Shown ("Lock2"));
		Assert.Equal ("star3", Get<Image> ("LV1").sprite.name);
		Assert.Equal ("star0", Get<Image> ("LV2").sprite.name);
		// Opening level select asks for a top ad, which is seen only in the printed log.
		Assert.Contains ("ad asked for at the Top", Printed.ToString ());
		// The argument 1 picks the level; it ends up in GlobalData.iLevelNo and scene 4 loads.
		Do ("click LevelScreen.SetAllLevelsFunc 1", "wait 0.5");
		Assert.Equal (1, GlobalData.iLevelNo);
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void HubPopupsOpenByNameAndTheShopReturnsToTheNotEnoughPopup ()
	{
		ToPlayArea ();
		// With IsHealth set and 320 coins, the popup shows 320 held and 180 needed, which add up
		// to 500.
		PlayerPrefs.SetInt ("TotalMoney", 320);
		GlobalData.IsHealth = true;
		Do ("click Firstscene.FS_NotEnoughCanvasFun");
		Assert.Equal ("320", Get<Text> ("FS_HavingCoinTxt").text);
		Assert.Equal ("180", Get<Text> ("FS_NeedCoinTxt").text);
		// Going to the shop hides the popup. Closing the shop brings the popup back and saves Info
		// as 1.
		Do ("click Firstscene.FS_NotEnoughOnShopFun");
		Assert.True (Shown ("SHOPPanel"));
		Assert.False (Shown ("FS_NotEnoughCanvas"));
		Do ("click Firstscene.FS_CloseBtnFunc");
		Assert.False (Shown ("SHOPPanel"));
		Assert.True (Shown ("FS_NotEnoughCanvas"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Info"));
		// Closing the popup itself reveals UpgradePanel.
		Do ("click Firstscene.FS_NotEnoughCanvasCloseFun");
		Assert.True (Shown ("UpgradePanel"));
		Assert.False (Shown ("FS_NotEnoughCanvas"));
		Do ("click Firstscene.BuYCoin", "click Firstscene.FS_CloseBtnFunc", "click Firstscene.FS_OKBtnFunc");
		Assert.False (Shown ("FS_NotEnoughCanvas"));
		Assert.False (Shown ("UpgradePanel"));
		Assert.False (Shown ("FS_FirsetTimeUpdatePanel"));
	}

	[Fact]
	public void RefillsTakeThePriceAndFillEachBarToFull ()
	{
		ToPlayArea ();
		// Health is set to 100 and the three bars to half, so every refill has something to fill.
		GlobalData.Helth = 100f;
		FPSPlayer.Instance.Energy_Val = FPSPlayer.Instance.Hungry_Val = FPSPlayer.Instance.Water_Val = 0.5f;
		Do ("click Firstscene.UP_Buy_Health", "click Firstscene.UP_Buy_Energy", "click Firstscene.UP_Buy_Hunger", "click Firstscene.UP_Buy_Water");
		// The four purchases together spend all 2000 seeded coins. The filling then runs over time
		// while Clocsehand shows; after a second, Helth is 200 and its text reads 100.
		Assert.Equal (0, PlayerPrefs.GetInt ("TotalMoney"));
		Assert.True (Shown ("Clocsehand"));
		Do ("wait 1");
		Assert.Equal (200f, GlobalData.Helth);
		Assert.Equal (1f, Get<Image> ("HealthBar").fillAmount);
		Assert.Equal ("100", Get<Text> ("Up_HealthTxt").text);
		Assert.Equal (1f, Get<Slider> ("EnergyBar").value);
		Assert.Equal (1f, Get<Slider> ("HungryBAr").value);
		Assert.Equal (1f, Get<Slider> ("WaterProgressBar").value);
		Assert.Contains ("IncBarVAlSound plays", Printed.ToString ());
	}

	[Fact]
	public void ObjectivePanelShowsItsButtonAndThePressClosesThePopup ()
	{
		ToPlayArea ();
		// The argument names the panel to show.
		Do ("click Firstscene.VisibleObOffUpdatePanel ObjectPanel", "wait 0.1");
		Assert.True (Shown ("ObjectPanel"));
		Assert.True (Shown ("ObjectiveeeeeBtn"));
		Do ("click Firstscene.ObJectivePanell");
		Assert.False (Shown ("ObjectiveeeeeBtn"));
		Assert.False (GlobalData.IsPopup);
	}

	[Fact]
	public void PauseResumesAndTheLevelEndButtonsLoadTheirScenes ()
	{
		ToPlayArea ();
		// The pause state is set by hand, with time stopped, so that resume is tested alone.
		Time.timeScale = 0f;
		GlobalData.IsPause = true;
		Engine.Find ("PauseCanvas").SetActive (true);
		Do ("click Firstscene.OnResume");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (GlobalData.IsPause || Shown ("PauseCanvas"));
		// Next moves iLevelNo from 1 to 2.
		Do ("click Firstscene.OnNext", "wait 0.5");
		Assert.Equal (2, GlobalData.iLevelNo);
		Do ("click Firstscene.OnRetry", "wait 0.1");
		Assert.False (Shown ("Canvas"));
		// Splitting on the marker gives one more piece than there are marker lines, so scene 4 has
		// loaded three times: from ToPlayArea, OnNext and OnRetry.
		Assert.Equal (3, Printed.ToString ().Split ("-- scene 4 loaded").Length - 1);
		Do ("click Firstscene.OnMAinMenu", "wait 0.1");
		// The main-menu button here loads scene 2, the tiger selection, not scene 1.
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void VideoButtonAsksForAnAdWithANetwork ()
	{
		// Connected must be set here because each start resets it to null.
		AllAdsScript.Instance.Connected = true;
		Do ("click Firstscene.VIDEOADD");
		Assert.Contains ("ad asked for at the Bottom", Printed.ToString ());
	}

	[Fact]
	public void SoundsSwapMuteAndFade ()
	{
		ToLevelSelect ();
		Assert.True (Get<AudioSource> ("BGLEvEl").isPlaying);
		Assert.False (Get<AudioSource> ("BgMainToplay").isPlaying);
		Do ("click SoundScripts.MuteBGSounds", "click SoundScripts.MuteSounds");
		// Muting the background mutes all three tracks, and muting sounds also mutes the button
		// sound. Unmuting the background brings all three tracks back.
		Assert.True (Get<AudioSource> ("BGLEvEl").mute && Get<AudioSource> ("BgMainToplay").mute && Get<AudioSource> ("Bgplayarea").mute);
		Assert.True (Get<AudioSource> ("BtnSound").mute);
		Do ("click SoundScripts.UnMuteBGSounds");
		Assert.False (Get<AudioSource> ("BGLEvEl").mute || Get<AudioSource> ("BgMainToplay").mute || Get<AudioSource> ("Bgplayarea").mute);
		Image image = Get<Image> ("Header");
		// FadeInFunc takes alpha down to 0 and FadeIOutFunc takes it up to 1. With the third
		// argument at 2, 0.6 s is enough to reach the end value.
		SoundScripts.Instance.FadeInFunc (image, 0f, 2f);
		Do ("wait 0.6");
		Assert.True (image.color.a <= 0f);
		SoundScripts.Instance.FadeIOutFunc (image, 1f, 2f);
		Do ("wait 0.6");
		Assert.True (image.color.a >= 1f);
	}

	[Fact]
	public void PlayAreaAnimalsWanderTheAttackKillsAndTheDisplaysFollow ()
	{
		ToPlayArea ();
		Vector3 start = Engine.Find ("Buffalo2").transform.position;
		GlobalData.Helth = 100f;
		// Press, a short hold and release make one attack: one kill, Buffalo1's Enemy gone, and
		// the jump clip playing. Health of 100 gives a fill of 0.5, which matches the refill test,
		// where 200 fills the bar.
		Do ("click animationchange.AttackDown", "wait 0.1", "click animationchange.AttackUp");
		Assert.Equal (1, GlobalData.kill);
		Assert.Null (Get<Enemy> ("Buffalo1"));
		Assert.Equal ("jumpAttack", Get<Animation> ("Tiger").clip);
		Assert.Contains ("LionAttack plays", Printed.ToString ());
		Assert.Equal (0.5f, Get<Image> ("HealthBar").fillAmount);
		Assert.True (Engine.Find ("ScorePopup").transform.position.y > 0f);
		// After 3 s, the dead buffalo and the score popup are destroyed, and Buffalo2 has moved
		// from its start.
		Do ("wait 3");
		Assert.Null (Engine.Find ("Buffalo1"));
		Assert.Null (Engine.Find ("ScorePopup"));
		Assert.NotEqual (start, Engine.Find ("Buffalo2").transform.position);
		Assert.Contains ("OBJRend sprite Frame2", Printed.ToString ());
		// 20 ms per frame is 50 fps.
		Assert.Contains ("label: 20.0 ms (50 fps)", Printed.ToString ());
	}

	[Fact]
	public void LoadingScreensFollowTheLoadUntilTheNextScene ()
	{
		ToPlayArea ();
		// What each screen printed, from its scene's load to the next one.
		string[] screens = Printed.ToString ().Split ("-- scene ");
		// Single requires each of scenes 1 to 3 to have loaded exactly once on the way to the play
		// area. Each of those pieces must show the loading text at 50 and the bar at 0.9.
		foreach (string screen in new[] { "1", "2", "3" }.Select (n => screens.Single (s => s.StartsWith (n + " loaded")))) {
			Assert.Contains ("percText text \"50\"", screen);
			Assert.Contains ("Bar fill 0.9", screen);
		}
		Assert.Equal (4, Application.loadedLevel);
	}
}

using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the game, from the start as the host runs it.
/// </summary>
public class JobTests : GameTest {

	/// <summary>
	/// With no saved data, the first menu shows level 1, zero best score, zero games played and
	/// zero coins, and uses theme 1's score colour.
	/// </summary>
	[Fact]
	public void StartOpensTheMenu() {

		Assert.True(Menu.panelMenu.activeSelf);
		Assert.True(Menu.panelMenuTitleSand.activeSelf);
		Assert.Equal(ThemeManager.Instance.themes[1].scoreTextColor, Menu.panelMenuBestScoreText.color);
		Assert.Equal("LEVEL 1", Menu.panelMenuGameLevel.text);
		Assert.Equal("BEST SCORE : 0", Menu.panelMenuBestScoreText.text);
		Assert.Equal("GAMES PLAYED : 0", Menu.panelMenuPlayCountText.text);
		Assert.True(Menu.panelMenuButtonImageSFXOn.activeSelf);
		Assert.True(Menu.panelMenuSpriteNoAds.activeSelf);
		Assert.Equal("0", Menu.panelCommonCoinTotal.text);
	}

	/// <summary>
	/// Hold(0.1f) is five held frames, and after it the first hint sits on the egg's position.
	/// Counted from the end of the hold, the later Run spans place the switch to the second hint
	/// between 1.3 and 1.5 seconds, and both hints are gone by 3.5 seconds.
	/// </summary>
	[Fact]
	public void RunDrivesWhileHeldAndShowsTheHints() {

		Press(Menu.PressMenuButtonPlay);
		Assert.True(Menu.panelGame.activeSelf);
		Assert.Equal("BEST 0", Menu.panelGameBestScore.text);

		Hold(0.1f);
		Assert.True(Car.Instance.tr.position.x > 0.0f);
		Assert.True(MessageHowTo.Instance.uiHowTo1.activeSelf);
		Assert.Equal(Car.Instance.eggAttached.tr.position, MessageHowTo.Instance.transform.position);

		PlayerLoop.Run(1.3f);
		Assert.True(MessageHowTo.Instance.uiHowTo1.activeSelf);
		PlayerLoop.Run(0.2f);
		Assert.True(MessageHowTo.Instance.uiHowTo2.activeSelf);
		PlayerLoop.Run(2.0f);
		Assert.False(MessageHowTo.Instance.uiHowTo1.activeSelf || MessageHowTo.Instance.uiHowTo2.activeSelf);
	}

	/// <summary>
	/// Twenty-five held frames are enough to score once, and the score label, its pop animation and
	/// the printed score sound all follow in those frames.
	/// </summary>
	[Fact]
	public void ScoreZoneRaisesPopsAndSoundsTheScore() {

		Press(Menu.PressMenuButtonPlay);
		Hold(0.5f);

		Assert.Equal("1", Menu.panelGameScore.text);
		Assert.True(Menu.panelGameScorePop.IsPlaying("UIGameLabelScorePop"));
		Assert.Contains("sound: score", output.ToString());
	}

	[Fact]
	public void RampBreaksInTwoStagesLeavesAndComesBackWhole() {

		RampExplode _ramp = Object.FindObjectsOfType<RampExplode>().Single();
		// delayToBroken1 is static, so it outlives this test; it is set back to 0.2 at the end of
		// the test.
		RampExplode.delayToBroken1 = 0.3f;

		Press(Menu.PressMenuButtonPlay);
		// After 3.2 held seconds, the ramp shows the first broken mesh within 0.1 s and still
		// shows it at 0.3 s. The second broken mesh replaces it by 0.5 s, and both are gone by 0.7
		// s, with the ramp moved to x = -2400.
		Hold(3.2f);
		PlayerLoop.Run(0.1f);
		Assert.True(_ramp.meshBroken1.activeSelf && !_ramp.mesh.activeSelf);
		PlayerLoop.Run(0.2f);
		Assert.True(_ramp.meshBroken1.activeSelf);
		PlayerLoop.Run(0.2f);
		Assert.True(_ramp.meshBroken2.activeSelf && !_ramp.meshBroken1.activeSelf);
		PlayerLoop.Run(0.2f);
		Assert.False(_ramp.meshBroken2.activeSelf);
		Assert.Equal(-2400.0f, _ramp.tr.position.x);

		Press(Menu.PressGameEndGame);
		Press(Menu.PressGameOverButtonRetry);
		// Ten frames let the retry bring the menu back, as RetryBringsTheMenuBackWithTheNextTheme
		// checks, before Play is pressed again and the ramp is whole at x = 32.
		PlayerLoop.Run(0.2f);
		Press(Menu.PressMenuButtonPlay);
		Assert.True(_ramp.mesh.activeSelf);
		Assert.Equal(32.0f, _ramp.tr.position.x);
		RampExplode.delayToBroken1 = 0.2f;
	}

	[Fact]
	public void GameOverShowsTheRunPaysTheLettersAndKeepsTheBest() {

		// Three held seconds score 3. With no earlier best, that score is also the best, and it is
		// reported to the level 1 board.
		Press(Menu.PressMenuButtonPlay);
		Hold(3.0f);
		Press(Menu.PressGameEndGame);

		Assert.True(Menu.panelGameOver.activeSelf);
		Assert.Equal("LEVEL 1", Menu.panelGameOverLevel.text);
		Assert.Equal("3", Menu.panelGameOverScore.text);
		Assert.Equal("3", Menu.panelGameOverBestScore.text);
		Assert.True(Menu.panelGameOverBannerBonusCoins.activeSelf);
		Assert.Equal("100", Menu.panelCommonCoinTotal.text);
		Assert.True(Menu.panelGameOverButtonVideoAd.activeSelf);
		Assert.Contains("leaderboard level1: score 3 reported", output.ToString());

		// Restart keeps the saved-data folder and re-reads the settings file, so the menu's best
		// score proves the 3 was stored.
		Restart();
		Assert.Equal("BEST SCORE : 3", Menu.panelMenuBestScoreText.text);
	}

	/// <summary>
	/// Retry hides the menu at once, and it is back within ten frames. The game count has risen to
	/// 1, and the title and button colour now come from theme 0 instead of the first start's sand
	/// title.
	/// </summary>
	[Fact]
	public void RetryBringsTheMenuBackWithTheNextTheme() {

		Press(Menu.PressMenuButtonPlay);
		Press(Menu.PressGameEndGame);
		Press(Menu.PressGameOverButtonRetry);
		Assert.False(Menu.panelMenu.activeSelf);

		PlayerLoop.Run(0.2f);
		Assert.True(Menu.panelMenu.activeSelf);
		Assert.True(Menu.panelMenuTitleIce.activeSelf && !Menu.panelMenuTitleSand.activeSelf);
		Assert.Equal(ThemeManager.Instance.themes[0].buttonColor, Menu.panelMenuButtonImages[0].color);
		Assert.Equal("GAMES PLAYED : 1", Menu.panelMenuPlayCountText.text);
	}

	[Fact]
	public void RewardedVideosPayCoins() {

		// Each rewarded video adds 25 coins, so the totals read 25, 50 and 75 after the game-over,
		// shop and mode-selection videos. The mode-selection button is hidden after its video and
		// is shown again within 3 seconds.
		Press(Menu.PressMenuButtonPlay);
		Press(Menu.PressGameEndGame);
		Press(Menu.PressGameOverButtonWatchVideoAd);
		Assert.Equal("25", Menu.panelCommonCoinTotal.text);
		Assert.True(Menu.shakeCoinAnimation.IsPlaying("UICoinShake"));
		Assert.True(Menu.panelGameOverVideoReward.activeSelf);
		Assert.False(Menu.panelGameOverButtonVideoAd.activeSelf);

		Press(Menu.HidePanelGameOver);
		Press(Menu.PressMenuButtonHero);
		Press(Menu.PressShopButtonWatchVideoAd);
		Assert.Equal("50", Menu.panelCommonCoinTotal.text);

		Press(Menu.PressShopButtonBack);
		Press(Menu.PressMenuButtonChangeGameMode);
		Press(Menu.PressGameModeSelectionButtonWatchVideoAd);
		Assert.Equal("75", Menu.panelCommonCoinTotal.text);
		Assert.False(Menu.panelGameModeSelectionButtonVideoAd.activeSelf);
		PlayerLoop.Run(3.0f);
		Assert.True(Menu.panelGameModeSelectionButtonVideoAd.activeSelf);
	}

	[Fact]
	public void ShareWritesTheScreenshotAndSharesTheScore() {

		// Twenty-five held frames score 1, the score shared below. Only the file's first four
		// bytes are compared, and they must be the PNG signature.
		Press(Menu.PressMenuButtonPlay);
		Hold(0.5f);
		Press(Menu.PressGameEndGame);
		Press(Menu.PressGameOverButtonShare);

		string _path = Application.persistentDataPath + "/screenshot.png";
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(_path).Take(4));
		Assert.Contains("I just scored 1 points", output.ToString());
		Assert.Contains("attached " + _path, output.ToString());
	}

	[Fact]
	public void RateMeAndPageOpenTheirLinks() {

		// Rate Me is pressed under three platform settings. Splitting the output on "open " and
		// subtracting one counts two opened links, one for each link checked below.
		Press(Menu.PressGameOverButtonRateMe);
		Application.platform = RuntimePlatform.IPhonePlayer;
		Press(Menu.PressGameOverButtonRateMe);
		Application.platform = RuntimePlatform.LinuxPlayer;
		Press(Menu.PressGameOverButtonRateMe);
		Assert.Equal(2, output.ToString().Split("open ").Length - 1);
		Assert.Contains("open market://details?id=com.example.riskyroad", output.ToString());
		Assert.Contains("open https://store.example/app/", output.ToString());

		// The page link is not opened by the press itself but appears within 1 second of frames
		// after it.
		Press(Menu.PressGameOverButtonFacebookTelbetor);
		Assert.DoesNotContain("social.example", output.ToString());
		PlayerLoop.Run(1.0f);
		Assert.Contains("open https://social.example/gamestudio", output.ToString());
	}

	/// <summary>
	/// Three of these four buttons show the leaderboard, counted by splitting the output, and the
	/// fourth shows the achievements.
	/// </summary>
	[Fact]
	public void LeaderboardAndAchievementsOpen() {

		Press(Menu.PressMenuButtonGameCenter);
		Press(Menu.PressGameOverButtonGameCenter);
		Press(Menu.PressGameModeSelectionGameCenter);
		Press(Menu.PressMenuButtonGameCenterAchievements);

		Assert.Equal(3, output.ToString().Split("leaderboard shown").Length - 1);
		Assert.Contains("achievements shown", output.ToString());
	}

	[Fact]
	public void SoundToggleFollowsAndLastsToTheNextStart() {

		// The press that turns sound off plays no button sound. After Restart the saved off state
		// is read back, and pressing again turns sound on, so that press is heard.
		Press(Menu.PressMenuButtonToggleSFX);
		Assert.True(Menu.panelMenuButtonImageSFXOff.activeSelf);
		Assert.DoesNotContain("sound: button", output.ToString());

		Restart();
		Assert.True(Menu.panelMenuButtonImageSFXOff.activeSelf);
		Press(Menu.PressMenuButtonToggleSFX);
		Assert.True(Menu.panelMenuButtonImageSFXOn.activeSelf);
		Assert.Contains("sound: button", output.ToString());
	}

	[Fact]
	public void NoAdsPurchaseAndRestoreAnswerUnpaidUnlessTheStorePays() {

		// Buying and restoring leave the player unpaid. Only while Store.answersPaid is true does
		// restore make the player pro, hide the restore button and swap the no-ads sprite; the
		// flag is cleared right after, so later tests see an unpaid store.
		Press(Menu.PressMenuButtonIAPNoAds);
		Press(Menu.PressMenuButtonHero);
		Press(Menu.PressShopButtonRestoreIAP);
		Assert.False(AdsManager.Instance.isPro);
		Assert.True(Menu.panelShopButtonRestoreIAP.activeSelf);
		Assert.True(Menu.panelMenuSpriteNoAds.activeSelf);

		Store.answersPaid = true;
		Press(Menu.PressShopButtonRestoreIAP);
		Store.answersPaid = false;
		Assert.True(AdsManager.Instance.isPro);
		Assert.False(Menu.panelShopButtonRestoreIAP.activeSelf);
		Assert.True(Menu.panelMenuSpriteNoAdsPro.activeSelf && !Menu.panelMenuSpriteNoAds.activeSelf);
	}

	[Fact]
	public void ShopSwitchesListsAndReturnsToTheMenu() {

		// The shop opens on the car list. Its two tabs each show one list and hide the other, and
		// Back returns to the menu.
		Press(Menu.PressMenuButtonHero);
		Assert.True(Menu.panelShop.activeSelf && !Menu.panelMenu.activeSelf);
		Assert.True(ShopManager.Instance.listCars.activeSelf && !ShopManager.Instance.listEggs.activeSelf);

		Press(Menu.PressShopButtonShowEggs);
		Assert.True(ShopManager.Instance.listEggs.activeSelf && !ShopManager.Instance.listCars.activeSelf);
		Press(Menu.PressShopButtonShowCars);
		Assert.True(ShopManager.Instance.listCars.activeSelf);

		Press(Menu.PressShopButtonBack);
		Assert.True(Menu.panelMenu.activeSelf && !Menu.panelShop.activeSelf);
	}

	[Fact]
	public void LevelSelectionUnlocksWithEnoughCoinsAndLoadsTheLevel() {

		// On a fresh start level 1 is selected with best score 0, and level 2 is locked at a price
		// of 200.
		Press(Menu.PressMenuButtonChangeGameMode);
		GameModeItem[] _items = Menu.gameModeItems;
		Assert.Equal("BEST 0", _items[0].labels[1].text);
		Assert.Equal(Menu.panelGameModeSelectionGameModeSelected, _items[0].buttonMode.colors.normalColor);
		Assert.True(_items[1].panelLock.activeSelf);
		Assert.Equal("200", _items[1].price.text);

		// DebugAddCoins adds 101 coins. The first try at level 2, with 101 coins, leaves it locked
		// and the coins untouched. The second, with 202 coins, unlocks it and leaves 2, and the
		// menu then shows level 2.
		Press(Menu.DebugAddCoins);
		Press(() => Menu.PressGameModeSelectionSelectLevel(2));
		Assert.Equal("101", Menu.panelCommonCoinTotal.text);
		Assert.False(ScoreManager.Instance.IsGameLevelUnlocked(2));

		Press(Menu.DebugAddCoins);
		Press(() => Menu.PressGameModeSelectionSelectLevel(2));
		Assert.Equal("2", Menu.panelCommonCoinTotal.text);
		Assert.Equal("LEVEL 2", Menu.panelMenuGameLevel.text);
		Assert.True(Menu.panelMenuTitleLevel2.activeSelf);

		Press(Menu.PressMenuButtonChangeGameMode);
		Press(() => Menu.PressGameModeSelectionSelectLevel(1));
		Assert.Equal("LEVEL 1", Menu.panelMenuGameLevel.text);
		// The video button is hidden by hand here, and 3.1 seconds of frames do not bring it back.
		// Only the watched video starts the wait that shows it again.
		Menu.panelGameModeSelectionButtonVideoAd.SetActive(false);
		PlayerLoop.Run(3.1f);
		Assert.False(Menu.panelGameModeSelectionButtonVideoAd.activeSelf);

		Press(Menu.PressMenuButtonChangeGameMode);
		Press(Menu.PressGameModeSelectionButtonBack);
		Assert.True(Menu.panelMenu.activeSelf && !Menu.panelGameModeSelection.activeSelf);
	}

	[Fact]
	public void DebugButtonsShowAdLogsAndAddCoins() {

		Press(Menu.DebugHeyzap);
		Press(Menu.DebugAddCoins);

		Assert.Contains("ads: mediation test suite shown", output.ToString());
		Assert.Equal("101", Menu.panelCommonCoinTotal.text);
	}
}

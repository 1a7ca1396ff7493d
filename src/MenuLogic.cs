/*
 * Drives the menu, in-game, game-over, shop and game-mode selection panels as a singleton that
 * survives scene loads. Each screen has a Show/Hide pair that toggles GameObjects, plays named
 * Animation clips and, for the menu, shop and mode selection, sets GameLogic.Instance.state, which
 * UpdatePanelMenuIAP reads to decide what to refresh. Button handlers usually play the button
 * sound first and then hand the work to ScoreManager, AdsManager, ShopManager or GameLogic. Theme
 * colours and titles are reapplied through OnThemeChange from ThemeManager's current theme. The
 * mode-selection panel owns a polling coroutine that is started when the panel is shown and
 * stopped when it is hidden.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MenuLogic : MonoBehaviour {

	/// <summary>
	/// Set by the first Awake; that object persists across scene loads and any later copy destroys
	/// itself.
	/// </summary>
	public static MenuLogic Instance;

	[Header("COMMON")]
	public GameObject panelCommon;

	public Text panelCommonCoinTotal;
	public Image panelCommonCoinImage;

	public Animation shakeCoinAnimation;

	/// <summary>
	/// Recoloured with the theme's scoreTextColor in OnThemeChange.
	/// </summary>
	public Text[] panelScoreText;

	[Header("MENU")]
	public GameObject panelMenu;

	public Text panelMenuTapToPlay;
	public Text panelMenuGameLevel;
	public Text panelMenuBestScoreText;
	public Text panelMenuPlayCountText;

	public GameObject panelMenuSpriteNoAds;
	public GameObject panelMenuSpriteNoAdsPro;

	public Animation panelMenuTitleAnimation;
	public Animation panelMenuScoresAnimation;
	public Animation panelMenuButtonsAnimation;
	public Animation panelMenuButtonHeroAnimation;
    public Animation panelMenuButtonLevelAnimation;

	public GameObject panelMenuButtonImageSFXOn;
	public GameObject panelMenuButtonImageSFXOff;

    public GameObject panelMenuTitleIce;
    public GameObject panelMenuTitleSand;
    public GameObject panelMenuTitleLevel2;

	/// <summary>
	/// Recoloured with the theme's buttonColor in OnThemeChange, as is panelGameOverButtonImages.
	/// </summary>
	public Image[] panelMenuButtonImages;

	[Header("GAME")]
	public GameObject panelGame;

	public Text panelGameScore;
	public Text panelGameBestScore;

	public Animation panelGameScoresAnimation;
	public Animation panelGameScorePop;

	[Header("GAMEOVER")]
	public GameObject panelGameOver;

	public Text panelGameOverLevel;
	public Text panelGameOverScore;
	public Text panelGameOverBestScore;
	public GameObject panelGameOverVideoReward;

	public Animation panelGameOverScoresAnimation;
	public Animation panelGameOverButtonsAnimation;

	public Animation panelGameOverButtonShareImageAnimation;
	public RawImage panelGameOverButtonShareImageRawImage;

	public Animation panelGameOverButtonVideoAdAnimation;
	public GameObject panelGameOverButtonVideoAd;
	
	public GameObject panelGameOverBannerBonus;
	public GameObject panelGameOverBannerBonusCoins;
	public GameObject panelGameOverBannerBonusCoinsOff;
	/// <summary>
	/// ShowPanelGameOver indexes these arrays 0 to 4, so each needs at least five entries.
	/// </summary>
	public GameObject[] panelGameOverBannerBonusLettersOn;
	public GameObject[] panelGameOverBannerBonusLettersOff;
	
	public Image[] panelGameOverButtonImages;

	[Header("SHOP")]
	public GameObject panelShop;

	public GameObject panelShopButtonRestoreIAP;
	public Animation panelShopButtonsAnimation;
	public Animation panelShopButtonEggAnimation;
	public Animation panelShopButtonCarAnimation;
	public Transform panelShopContentShop;

    public GameObject panelShopButtonVideoAd;

    [Header("GAME MODE SELECTION")]

    public GameObject panelGameModeSelectionButtonVideoAd;

    public GameObject panelGameModeSelection;

    /// <summary>
    /// Each item needs at least two labels (0 is the level name, 1 the best score), and its
    /// position i is also used to read ScoreManager.gameLevels[i].price, so both lists must be in
    /// the same order.
    /// </summary>
    public GameModeItem[] gameModeItems;

    /// <summary>
    /// The current level's button uses the Selected colours with Normal-coloured labels, and the
    /// other buttons swap them, which inverts the label contrast.
    /// </summary>
    public Color panelGameModeSelectionGameModeNormal;
    public Color panelGameModeSelectionGameModeNormalPressed;

    public Color panelGameModeSelectionGameModeSelected;
    public Color panelGameModeSelectionGameModeSelectedPressed;

    [Header("WORD BONUS")]
    public WordBonusUI wordBonus;

    /// <summary>
    /// Non-null only while the ad-availability poll runs, so showing can restart it and hiding can
    /// stop it.
    /// </summary>
    Coroutine checkLevelSelectionVideoAdsCoroutine;
    
	void Awake() {
		
		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad(gameObject);
		} else if (Instance != this) {
			Destroy(gameObject);
        }
	}

	public void ShakeCoins() {

		// Stopping first makes the shake restart from its first frame even if it is still playing.
		shakeCoinAnimation.Stop();
		shakeCoinAnimation.Play("UICoinShake");
	}

	public void OnThemeChange() {

        // Level 2 always gets its own title; otherwise theme 0 shows the ice title and theme 1 the
        // sand title, and any other themeId leaves the titles as they were.
        if( GameMode.Instance.levelId == 2 ) {
            panelMenuTitleSand.SetActive(false);
            panelMenuTitleIce.SetActive(false);
            panelMenuTitleLevel2.SetActive(true);
        } else {
            if (ThemeManager.Instance.themeId == 0)
            {
                panelMenuTitleSand.SetActive(false);
                panelMenuTitleLevel2.SetActive(false);
                panelMenuTitleIce.SetActive(true);
            }
            else if (ThemeManager.Instance.themeId == 1)
            {
                panelMenuTitleIce.SetActive(false);
                panelMenuTitleLevel2.SetActive(false);
                panelMenuTitleSand.SetActive(true);
            }
        }

		// themeId must be a valid index into themes, because every colour below is read from that
		// entry.
		panelCommonCoinTotal.color = ThemeManager.Instance.themes[ThemeManager.Instance.themeId].hudCoinTotalColor;
		panelCommonCoinImage.color = ThemeManager.Instance.themes[ThemeManager.Instance.themeId].hudCoinTotalColor;

		for (int i = 0; i < panelMenuButtonImages.Length; i++) {

			panelMenuButtonImages[i].color = ThemeManager.Instance.themes[ThemeManager.Instance.themeId].buttonColor;
		}

		for (int i = 0; i < panelGameOverButtonImages.Length; i++) {
			
			panelGameOverButtonImages[i].color = ThemeManager.Instance.themes[ThemeManager.Instance.themeId].buttonColor;
		}

		for (int i = 0; i < panelScoreText.Length; i++) {
			
			panelScoreText[i].color = ThemeManager.Instance.themes[ThemeManager.Instance.themeId].scoreTextColor;
		}

		panelMenuTapToPlay.color = ThemeManager.Instance.themes[ThemeManager.Instance.themeId].scoreTextColor;
		panelMenuGameLevel.color = ThemeManager.Instance.themes[ThemeManager.Instance.themeId].scoreTextColor;
		panelMenuBestScoreText.color = ThemeManager.Instance.themes[ThemeManager.Instance.themeId].scoreTextColor;
		panelMenuPlayCountText.color = ThemeManager.Instance.themes[ThemeManager.Instance.themeId].scoreTextColor;
	}

	//menu

	public void ShowPanelMenu(bool __changeTheme) {
		
		// Retry from game over passes true; returning from the shop or mode selection passes
		// false, so the theme stays.
		if (__changeTheme) {
			
			ThemeManager.Instance.ChangeTheme();
		}

		GameLogic.Instance.GameInit();
	
		ScreenFadeInOut.Instance.DoTransition();

		panelMenu.SetActive(true);

		panelGame.SetActive(false);
		panelGameOver.SetActive(false);
        // Hiding the other panels makes the menu the only active screen, whichever screen called
        // this.
        HidePanelGameModeSelection();

		panelMenuButtonLevelAnimation.Play("UIMenuButtonLevelShake");

		panelMenuButtonHeroAnimation.Stop();
		// Clearing the rotation undoes a shake that was stopped mid-clip.
		panelMenuButtonHeroAnimation.transform.localRotation = Quaternion.identity;

		// The hero button shakes only from 200 coins upward, for example 199 gives no shake and
		// 200 does.
		if (ScoreManager.Instance.GetCoinAvailable() > 199) {
			
			panelMenuButtonHeroAnimation.Play("UIMenuButtonHeroShake");
		}

		UpdateButtonSFX();

		panelMenuTitleAnimation.Play("UIMenuTitleShow");
		panelMenuScoresAnimation.Play("UIMenuScoresShow");

		panelMenuButtonsAnimation.Play("UIMenuButtonsShow");

		HideButtonWatchVideoAd();
		UpdatePanelMenuIAP();

		HidePanelShop();

		// Produces text such as "LEVEL 2".
		panelMenuGameLevel.text = "LEVEL " + GameMode.Instance.levelId;

        int _bestScore = ScoreManager.Instance.GetBestScore();
        int _playCount = ScoreManager.Instance.GetPlayCount();

		// Only a French system language gets French text; every other language gets English.
		if( GameLogic.Instance.systemLanguage == SystemLanguage.French ) {

            panelMenuBestScoreText.text = "MEILLEUR SCORE : " + _bestScore;
            panelMenuPlayCountText.text = "PARTIES JOUEES : " + _playCount.ToString();

		} else {
            panelMenuBestScoreText.text = "BEST SCORE : " + _bestScore;
            panelMenuPlayCountText.text = "GAMES PLAYED : " + _playCount.ToString();
		}

		GameLogic.Instance.state = GameLogic.STATE.Menu;
	}

	/// <summary>
	/// True plays the animated hide clips; false plays the HideNow variants, which the shop and
	/// mode-selection screens use for an instant switch.
	/// </summary>
	public void HidePanelMenu(bool __animate) {
		
		if (__animate) {

			panelMenuTitleAnimation.Play("UIMenuTitleHide");

			panelMenuButtonsAnimation.Play("UIMenuButtonsHide");
		
		} else {

			panelMenuTitleAnimation.Play("UIMenuTitleHideNow");

			panelMenuButtonsAnimation.Play("UIMenuButtonsHideNow");
		}

		panelMenuButtonLevelAnimation.Stop();
		panelMenuButtonHeroAnimation.Stop();
		// Restores the hero button's rest position (0, -360) that a stopped shake may have moved.
		panelMenuButtonHeroAnimation.transform.localPosition = new Vector3(0.0f, -360.0f, 0.0f);
		panelMenuButtonHeroAnimation.transform.localRotation = Quaternion.identity;

		panelMenu.SetActive(false);
	}

	public void UpdatePanelMenuIAP() {
		
		// Shows the no-ads sprite to non-pro players and the pro sprite otherwise.
		if (!AdsManager.Instance.isPro) {

			panelMenuSpriteNoAds.SetActive(true);
			panelMenuSpriteNoAdsPro.SetActive(false);
		
		} else {
			
			panelMenuSpriteNoAds.SetActive(false);
			panelMenuSpriteNoAdsPro.SetActive(true);
		}

		// The restore button belongs to the shop, so it is refreshed only while the shop is the
		// current screen.
		if (GameLogic.Instance.state == GameLogic.STATE.HeroSelection) {
			
			UpdatePanelShopIAP();
		}
	}

	public void PressMenuButtonPlay() {

		panelMenu.SetActive(false);
		
		GameLogic.Instance.GameStart();
	}

	public void PressMenuButtonHero() {

        SoundManager.Instance.PlayButton();
		ShowPanelShop();
	}

	public void PressMenuButtonIAPNoAds() {
		
		// A pro player's press is ignored, with no sound.
		if (!AdsManager.Instance.isPro) {

            SoundManager.Instance.PlayButton();
			AdsManager.Instance.PurchaseIAPNoAds();
		}
	}

	public void PressMenuButtonGameCenter() {
		
        SoundManager.Instance.PlayButton();
        ScoreManager.Instance.ShowLeaderboardUI();
	}

	public void PressMenuButtonGameCenterAchievements() {
		
        SoundManager.Instance.PlayButton();
        ScoreManager.Instance.ShowAchievementUI();
	}

	public void PressMenuButtonToggleSFX() {

        // The icons below are updated from isSoundOn after the toggle, so they show the new
        // setting.
        SoundManager.Instance.Toggle();
        SoundManager.Instance.PlayButton();
        UpdateButtonSFX();
	}

    private void UpdateButtonSFX() {

        // Only a value of 1 counts as on; any other value shows the off icon.
        if (SoundManager.Instance.isSoundOn == 1) {

            panelMenuButtonImageSFXOn.SetActive(true);
            panelMenuButtonImageSFXOff.SetActive(false);

        } else {

            panelMenuButtonImageSFXOn.SetActive(false);
            panelMenuButtonImageSFXOff.SetActive(true);
        }
    }

    public void PressMenuButtonChangeGameMode() {

        SoundManager.Instance.PlayButton();
        ShowPanelGameModeSelection();
    }

	//game

	public void OnGameStart() {
	
		// Plays the animated menu hide, unlike the shop and mode-selection paths.
		HidePanelMenu(true);

		panelGame.SetActive(true);

        if (GameLogic.Instance.systemLanguage == SystemLanguage.French)
        {
            panelGameBestScore.text = "RECORD " + ScoreManager.Instance.GetBestScore();
        }
        else {
            
            panelGameBestScore.text = "BEST " + ScoreManager.Instance.GetBestScore();
        }

		panelGameScoresAnimation.Play("UIGameScoresShow");
	}

	public void OnGameOver() {

		HidePanelGame();

		// The scores hide clip is played after panelGame is deactivated by HidePanelGame.
		panelGameScoresAnimation.Play("UIGameScoresHide");

		ShowPanelGameOver();
	}

	public void UpdateGame() {

		panelGameScore.text = ScoreManager.Instance.GetCurrentScore().ToString();
	}

	/// <summary>
	/// Unlike UpdateGame, this also pops the score label and plays the score sound.
	/// </summary>
	public void OnTriggerScore() {
	
		panelGameScore.text = ScoreManager.Instance.GetCurrentScore().ToString();

		panelGameScorePop.Play("UIGameLabelScorePop");
		
		SoundManager.Instance.PlayScore();
	}

	private void HidePanelGame() {

		panelGame.SetActive(false);
	}

	public void PressGameEndGame() {
	
        SoundManager.Instance.PlayButton();

		// Records the car's current position as the crash position before GameOver, so ending a
		// game by hand is handled as a crash where the car stands.
		Car.Instance.crashPosition = Car.Instance.tr.position;
		GameLogic.Instance.GameOver();
	}

	//game over

	private void ShowPanelGameOver() {

		panelGameOver.SetActive(true);

		// With 0 letters the banner is hidden; with 1 to 4, for example 3, letters 0 to 2 are lit,
		// 3 and 4 are dimmed and the coins-off image shows; with 5 or more all letters are lit and
		// the coin reward is given.
		if (WordBonusManager.Instance.collectedLettersCount > 0) {
		
			panelGameOverBannerBonus.SetActive(true);

			for (int i = 0; i < 5; i++) {

				if (i < WordBonusManager.Instance.collectedLettersCount) {
					
					panelGameOverBannerBonusLettersOn[i].SetActive(true);
					panelGameOverBannerBonusLettersOff[i].SetActive(false);
				
				} else {
					
					panelGameOverBannerBonusLettersOn[i].SetActive(false);
					panelGameOverBannerBonusLettersOff[i].SetActive(true);
				}
			}

			if (WordBonusManager.Instance.collectedLettersCount > 4) {
			
				panelGameOverBannerBonusCoins.SetActive(true);
				panelGameOverBannerBonusCoinsOff.SetActive(false);

				// The reward is given and the letters reset in the same step.
				ScoreManager.Instance.OnCollectAllBonusLetters();
				
				WordBonusManager.Instance.ResetBonus();
			
			} else {
				
				panelGameOverBannerBonusCoins.SetActive(false);
				panelGameOverBannerBonusCoinsOff.SetActive(true);
			}
		
		} else {
		
			panelGameOverBannerBonus.SetActive(false);
		}

		panelGameOverButtonsAnimation.Play("UIGameOverButtonsShow");
		panelGameOverScoresAnimation.Play("UIGameOverScoresShow");

		// Stays hidden until ShowVideoReward is called.
		panelGameOverVideoReward.SetActive(false);

		// The share thumbnail is placed at (1600, -220) before its show clip plays.
		panelGameOverButtonShareImageAnimation.transform.localPosition = new Vector3(1600.0f, -220.0f, 0.0f);
		panelGameOverButtonShareImageRawImage.enabled = true;

		// The screenshot render texture is assigned again each time the panel is shown.
		panelGameOverButtonShareImageRawImage.texture = ScreenshotManager.Instance.renderTexture;
	
		panelGameOverButtonShareImageAnimation.Play("UIButtonShareImageShow");

		panelGameOverLevel.text = "LEVEL " + GameMode.Instance.levelId;

		panelGameOverScore.text = ScoreManager.Instance.GetCurrentScore().ToString();
		panelGameOverBestScore.text = ScoreManager.Instance.GetBestScore().ToString();
	}

	public void HidePanelGameOver() {
		
		panelGameOverButtonsAnimation.Play("UIGameOverButtonsHide");

		// The thumbnail is disabled here and enabled again by ShowPanelGameOver.
		panelGameOverButtonShareImageRawImage.enabled = false;

		HideButtonWatchVideoAd();

		panelGameOver.SetActive(false);
	}

	public void ShowButtonWatchVideoAd() {

		panelGameOverButtonVideoAd.SetActive(true);

		panelGameOverButtonVideoAdAnimation.Play("UIGameOverButtonVideoAdShow");
	}

	public void HideButtonWatchVideoAd() {
		
		panelGameOverButtonVideoAd.SetActive(false);
	}

	public void PressGameOverButtonRetry() {
		
        SoundManager.Instance.PlayButton();

		HidePanelGameOver();

		// Cancelling first means repeated taps leave only one pending menu rebuild, 0.2 seconds
		// after the last tap.
		CancelInvoke("ShowPanelMenuFromGameOver");
		Invoke("ShowPanelMenuFromGameOver", 0.2f);
	}

	private void ShowPanelMenuFromGameOver() {

		// Passing true changes the theme on every retry.
		ShowPanelMenu(true);
	}

	public void PressGameOverButtonWatchVideoAd() {
	
        SoundManager.Instance.PlayButton();

		AdsManager.Instance.ShowVideoAdForCoinsFromGameOver();
	}

	public void ShowVideoReward() {

		panelGameOverVideoReward.SetActive(true);
	}

	public void PressGameOverButtonRateMe() {
	
        SoundManager.Instance.PlayButton();

        // Only iOS and Android open a store page; on other platforms the button only plays its
        // sound.
        if (Application.platform == RuntimePlatform.IPhonePlayer) {
            
            Application.OpenURL("https://store.example/app/risky-road/id0000000000");
            
        } else if (Application.platform == RuntimePlatform.Android) {
                
            Application.OpenURL("market://details?id=com.example.riskyroad");
        }
	}

	public void PressGameOverButtonGameCenter() {

		SoundManager.Instance.PlayButton();
		
        ScoreManager.Instance.ShowLeaderboardUI();
	}

	/// <summary>
	/// Set by OnApplicationPause and read by OpenFacebookPage to tell whether the app link opened.
	/// </summary>
	bool leftApp = false;

	/// <summary>
	/// Any pause callback sets the flag.
	/// </summary>
	void OnApplicationPause() {

		leftApp = true;
	}

	public void PressGameOverButtonFacebookTelbetor() {

		SoundManager.Instance.PlayButton();

		// Cleared before the link is tried, so only a pause after this press counts.
		leftApp = false;

		StartCoroutine(OpenFacebookPage());
	}

	/// <summary>
	/// Tries the app link first; if the application has not paused one second later, the web page
	/// is opened instead, otherwise the flag is just cleared.
	/// </summary>
	IEnumerator OpenFacebookPage() {

		Application.OpenURL("fb://profile/000000000000000");
	
		yield return new WaitForSeconds(1);

		if (!leftApp) {
			
			Application.OpenURL("https://social.example/gamestudio");
		
		} else {
			
			leftApp = false;
		}
	}

	public void PressGameOverButtonShare() {
	
		SoundManager.Instance.PlayButton();

        // Started by name, so it could also be stopped by name.
        StartCoroutine("PostScreenshot");
	}

    IEnumerator PostScreenshot() {

        // Waits until the frame has finished rendering before the post image is made.
        yield return new WaitForEndOfFrame();

        ScreenshotManager.Instance.MakePostImage();

        int _score = ScoreManager.Instance.GetCurrentScore();

        string _text;

        if( GameLogic.Instance.systemLanguage == SystemLanguage.French ) {
            _text = "OMG ! Je viens de faire " + _score.ToString() + " points à #RiskyRoad ! Essaie de me battre ! ";
        } else {
            _text = "OMG ! I just scored " + _score.ToString() + " points in #RiskyRoad ! Can you beat my score ? ";
        }

        // Shares the text plus the store link through the native Android share intent, with the
        // image at persistentDataPath/screenshot.png.
        Prime31.EtceteraAndroid.shareWithNativeShareIntent(_text + " https://store.example/apps/details?id=com.example.riskyroad" , "Risky Road", "", Application.persistentDataPath + "/screenshot.png");
    }

	//shop

	public void ShowPanelShop() {

		// The menu is hidden without animation for an instant switch to the shop.
		HidePanelMenu(false);

		panelShop.SetActive(true);

		panelShopButtonsAnimation.Play("UIShopButtonsShow");

		UpdatePanelShopIAP();

		ShopManager.Instance.Show();

		// Stops both tab-button shakes and restores their rotation and rest positions, egg at
		// (-64, -360) and car at (-192, -360), before one shake is started again; the same reset
		// is repeated in the methods below.
		panelShopButtonEggAnimation.Stop();
		panelShopButtonCarAnimation.Stop();
		panelShopButtonEggAnimation.transform.localRotation = Quaternion.identity;
		panelShopButtonCarAnimation.transform.localRotation = Quaternion.identity;
		panelShopButtonEggAnimation.transform.localPosition = new Vector3(-64.0f, -360.0f, 0.0f);
		panelShopButtonCarAnimation.transform.localPosition = new Vector3(-192.0f, -360.0f, 0.0f);
		panelShopButtonEggAnimation.Play("UIShopButtonEggShake");

		// With this state set, UpdatePanelMenuIAP also refreshes the restore button.
		GameLogic.Instance.state = GameLogic.STATE.HeroSelection;
	}

	public void HidePanelShop() {

		panelShopButtonEggAnimation.Stop();
		panelShopButtonCarAnimation.Stop();
		panelShopButtonEggAnimation.transform.localRotation = Quaternion.identity;
		panelShopButtonCarAnimation.transform.localRotation = Quaternion.identity;
		panelShopButtonEggAnimation.transform.localPosition = new Vector3(-64.0f, -360.0f, 0.0f);
		panelShopButtonCarAnimation.transform.localPosition = new Vector3(-192.0f, -360.0f, 0.0f);

		panelShop.SetActive(false);
	}

	private void UpdatePanelShopIAP() {

		// The restore-purchases button is shown only to non-pro players.
		if (AdsManager.Instance.isPro) {
			
			panelShopButtonRestoreIAP.SetActive(false);
		
		} else {
			
			panelShopButtonRestoreIAP.SetActive(true);
		}
	}

	public void PressShopButtonBack() {

		SoundManager.Instance.PlayButton();

		HidePanelShop();

		ShopManager.Instance.Hide();

		// False keeps the current theme when returning to the menu.
		ShowPanelMenu(false);
	}

	public void PressShopButtonShowEggs() {

		panelShopButtonEggAnimation.Stop();
		panelShopButtonCarAnimation.Stop();
		panelShopButtonEggAnimation.transform.localRotation = Quaternion.identity;
		panelShopButtonCarAnimation.transform.localRotation = Quaternion.identity;
		panelShopButtonEggAnimation.transform.localPosition = new Vector3(-64.0f, -360.0f, 0.0f);
		panelShopButtonCarAnimation.transform.localPosition = new Vector3(-192.0f, -360.0f, 0.0f);
		// While eggs are shown, the car button is the one that shakes, and the reverse in
		// PressShopButtonShowCars.
		panelShopButtonCarAnimation.Play("UIShopButtonCarShake");

		SoundManager.Instance.PlayButton();

		ShopManager.Instance.PressShopButtonShowEggs();
	}

	public void PressShopButtonShowCars() {

		panelShopButtonEggAnimation.Stop();
		panelShopButtonCarAnimation.Stop();
		panelShopButtonEggAnimation.transform.localRotation = Quaternion.identity;
		panelShopButtonCarAnimation.transform.localRotation = Quaternion.identity;
		panelShopButtonEggAnimation.transform.localPosition = new Vector3(-64.0f, -360.0f, 0.0f);
		panelShopButtonCarAnimation.transform.localPosition = new Vector3(-192.0f, -360.0f, 0.0f);
		panelShopButtonEggAnimation.Play("UIShopButtonEggShake");

		SoundManager.Instance.PlayButton();
		
		ShopManager.Instance.PressShopButtonShowCars();
	}

	public void PressShopButtonRestoreIAP() {

		// Hidden at once; UpdatePanelShopIAP shows it again for a non-pro player the next time the
		// shop opens.
		panelShopButtonRestoreIAP.SetActive(false);

		SoundManager.Instance.PlayButton();

		AdsManager.Instance.RestoreIAP();
	}

	public void PressShopButtonWatchVideoAd() {

		ShopManager.Instance.PressShopButtonWatchVideoAd();
	}

    /// <summary>
    /// Polls every 3 seconds with no end condition, so it runs until HidePanelGameModeSelection or
    /// a restart stops it; when no rewarded ad is ready, it hides the button and asks for one to be
    /// fetched.
    /// </summary>
    IEnumerator CheckLevelSelectionVideoAds() {

        while (true)
        {

            if (Heyzap.HZIncentivizedAd.IsAvailable())
            {

                panelGameModeSelectionButtonVideoAd.SetActive(true);

            }
            else
            {

                panelGameModeSelectionButtonVideoAd.SetActive(false);

                Heyzap.HZIncentivizedAd.Fetch();
            }

            yield return new WaitForSeconds(3.0f);
        }
    }

    public void PressGameModeSelectionButtonWatchVideoAd() {

        // The button is hidden on press; the poll shows it again once another ad is available.
        panelGameModeSelectionButtonVideoAd.SetActive(false);

        AdsManager.Instance.ShowVideoAdForCoinsFromLevelSelection();
    }

    // Game Mode Selection
    public void ShowPanelGameModeSelection() {

        // Stopping any earlier poll keeps only one running.
        if (checkLevelSelectionVideoAdsCoroutine != null) {
            StopCoroutine(checkLevelSelectionVideoAdsCoroutine);
        }
        checkLevelSelectionVideoAdsCoroutine = StartCoroutine(CheckLevelSelectionVideoAds());

        HidePanelMenu(false);

        for (int i = 0; i < gameModeItems.Length; i++) {


            gameModeItems[i].labels[0].text = "LEVEL " + gameModeItems[i].levelId;

            // Unlocked levels show their name and best score and get colours by selection state;
            // locked levels hide both labels and show a price and the lock panel.
            if (ScoreManager.Instance.IsGameLevelUnlocked(gameModeItems[i].levelId)) {

                gameModeItems[i].panelLock.SetActive(false);

                gameModeItems[i].labels[0].gameObject.SetActive(true);
                gameModeItems[i].labels[1].gameObject.SetActive(true);

                if (GameLogic.Instance.systemLanguage == SystemLanguage.French) {
                    gameModeItems[i].labels[1].text = "RECORD " + ScoreManager.Instance.GetModeBestScore(gameModeItems[i].levelId);
                } else {

                    gameModeItems[i].labels[1].text = "BEST " + ScoreManager.Instance.GetModeBestScore(gameModeItems[i].levelId);
                }

                if (GameMode.Instance.levelId == gameModeItems[i].levelId) {

                    gameModeItems[i].buttonMode.interactable = true;

                    // ColorBlock is a struct, so it is copied, changed and assigned back for the
                    // button to take the new colours.
                    ColorBlock _colorBlock = gameModeItems[i].buttonMode.colors;
                    _colorBlock.normalColor = panelGameModeSelectionGameModeSelected;
                    _colorBlock.highlightedColor = panelGameModeSelectionGameModeSelected;
                    _colorBlock.pressedColor = panelGameModeSelectionGameModeSelectedPressed;
                    _colorBlock.disabledColor = panelGameModeSelectionGameModeSelected;
                    gameModeItems[i].buttonMode.colors = _colorBlock;

                    for (int j = 0; j < gameModeItems[i].labels.Length; j++) {
                        gameModeItems[i].labels[j].color = panelGameModeSelectionGameModeNormal;	
                    }
                
                } else {

                    gameModeItems[i].buttonMode.interactable = true;

                    ColorBlock _colorBlock = gameModeItems[i].buttonMode.colors;
                    _colorBlock.normalColor = panelGameModeSelectionGameModeNormal;
                    _colorBlock.highlightedColor = panelGameModeSelectionGameModeNormal;
                    _colorBlock.pressedColor = panelGameModeSelectionGameModeNormalPressed;
                    _colorBlock.disabledColor = panelGameModeSelectionGameModeNormal;
                    gameModeItems[i].buttonMode.colors = _colorBlock;

                    for (int j = 0; j < gameModeItems[i].labels.Length; j++) {
                        gameModeItems[i].labels[j].color = panelGameModeSelectionGameModeSelected;	
                    }
                }

            } else {

                gameModeItems[i].labels[0].gameObject.SetActive(false);
                gameModeItems[i].labels[1].gameObject.SetActive(false);
                // The price is read by array position i, not by levelId.
                gameModeItems[i].price.text = ScoreManager.Instance.gameLevels[i].price.ToString();

                gameModeItems[i].panelLock.SetActive(true);
            }
        }

        panelGameModeSelection.SetActive(true);

        GameLogic.Instance.state = GameLogic.STATE.GameModeSelection;
    }

    public void HidePanelGameModeSelection() {

        if (checkLevelSelectionVideoAdsCoroutine != null) {
            StopCoroutine(checkLevelSelectionVideoAdsCoroutine);
            // Cleared so a later show or hide sees that no poll is running.
            checkLevelSelectionVideoAdsCoroutine = null;
        }

        panelGameModeSelection.SetActive(false);
    }

    public void PressGameModeSelectionButtonBack() {

        SoundManager.Instance.PlayButton();

        HidePanelGameModeSelection();

        ShowPanelMenu(false);
    }

    /// <summary>
    /// An unlocked level loads scene levelId - 1, for example level 1 loads scene 0; a locked level
    /// loads only if GameLevelTryUnlock succeeds, and otherwise the press does nothing and plays no
    /// sound.
    /// </summary>
    public void PressGameModeSelectionSelectLevel(int __levelId) {

        if (ScoreManager.Instance.IsGameLevelUnlocked(__levelId)) {

            SoundManager.Instance.PlayButton();

            UnityEngine.SceneManagement.SceneManager.LoadScene(__levelId - 1);

        } else {

            if (ScoreManager.Instance.GameLevelTryUnlock(__levelId)) {

                SoundManager.Instance.PlayButton();

                UnityEngine.SceneManagement.SceneManager.LoadScene(__levelId - 1);
            }
        }
    }

    public void PressGameModeSelectionGameCenter() {

        SoundManager.Instance.PlayButton();

        ScoreManager.Instance.ShowLeaderboardUI();
    }

	/// <summary>
	/// Turns on the ad SDK's debug logs and opens its mediation test suite.
	/// </summary>
	public void DebugHeyzap() {

		Heyzap.HeyzapAds.ShowDebugLogs();
		Heyzap.HeyzapAds.ShowThirdPartyDebugLogs();
		Heyzap.HeyzapAds.ShowMediationTestSuite();
	}

	public void DebugAddCoins() {

		// Adds 101 coins.
		ScoreManager.Instance.AddCoins(101);
	}
}

using System;
using Heyzap;
using UnityEngine;

public class AdsManager : MonoBehaviour {

	public static AdsManager Instance;

	/// <summary>
	/// No ads bought; kept in PlayerPrefs.
	/// </summary>
	public bool isPro;

	public int coinsVideoReward = 25;

	void Awake() {

		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad(gameObject);
		} else if (Instance != this) {
			Destroy(gameObject);
		}
		isPro = PlayerPrefs.GetInt("isPro") == 1;
	}

	void Start() {

		HZIncentivizedAd.Fetch();
	}

	public void OnGameOver() {

		if (HZIncentivizedAd.IsAvailable()) {

			MenuLogic.Instance.ShowButtonWatchVideoAd();
		}
	}

	public void PurchaseIAPNoAds() {

		Store.Purchase("noads", OnStoreAnswer);
	}

	public void RestoreIAP() {

		Store.Restore(OnStoreAnswer);
	}

	void OnStoreAnswer(bool __paid) {

		if (__paid) {

			isPro = true;
			PlayerPrefs.SetInt("isPro", 1);
		}

		MenuLogic.Instance.UpdatePanelMenuIAP();
	}

	public void ShowVideoAdForCoinsFromGameOver() {

		ShowVideoAd(OnVideoWatchedFromGameOver);
	}

	public void ShowVideoAdForCoinsFromLevelSelection() {

		ShowVideoAd(OnVideoWatched);
	}

	public void ShowVideoAdForCoinsFromShop() {

		ShowVideoAd(OnVideoWatched);
	}

	void ShowVideoAd(Action __onWatched) {

		if (HZIncentivizedAd.IsAvailable()) {

			HZIncentivizedAd.Show(__onWatched);
			HZIncentivizedAd.Fetch();
		}
	}

	void OnVideoWatched() {

		ScoreManager.Instance.AddCoins(coinsVideoReward);
	}

	void OnVideoWatchedFromGameOver() {

		OnVideoWatched();

		MenuLogic.Instance.ShowVideoReward();
		MenuLogic.Instance.HideButtonWatchVideoAd();
	}
}

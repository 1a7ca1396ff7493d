using Heyzap;
using UnityEngine;

public class ShopManager : MonoBehaviour {

	public static ShopManager Instance;

	public GameObject listCars;
	public GameObject listEggs;

	void Awake() {

		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad(gameObject);
		} else if (Instance != this) {
			Destroy(gameObject);
		}
	}

	public void Show() {

		PressShopButtonShowCars();

		MenuLogic.Instance.panelShopButtonVideoAd.SetActive(HZIncentivizedAd.IsAvailable());
	}

	public void Hide() {

		listCars.SetActive(false);
		listEggs.SetActive(false);
	}

	public void PressShopButtonShowEggs() {

		listCars.SetActive(false);
		listEggs.SetActive(true);
	}

	public void PressShopButtonShowCars() {

		listCars.SetActive(true);
		listEggs.SetActive(false);
	}

	public void PressShopButtonWatchVideoAd() {

		AdsManager.Instance.ShowVideoAdForCoinsFromShop();
	}
}

/*
 * Shows a two-step tutorial hint that follows the car's attached egg during a run. Hint 1 appears
 * at game start; the first acceleration swaps it for hint 2 after 1.5 s, and hint 2 hides 2 s
 * later. canFollow keeps the object on the egg until the hints hide, and didFire limits the
 * sequence to once per game until OnGameInit resets it.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageHowTo : MonoBehaviour {

	public static MessageHowTo Instance;

	bool canFollow = false;
	bool didFire = false;
	Transform tr;

	public GameObject uiHowTo1;
	public GameObject uiHowTo2;

	public Text labelHowTo1;
	public Text labelHowTo2;

	void Awake() {

		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad(gameObject);
			tr = GetComponent<Transform>();
			HideHowTo2();
		} else if (Instance != this) {
			Destroy(gameObject);
		}
	}

	void LateUpdate() {

		if (canFollow) {

			tr.position = Car.Instance.eggAttached.tr.position;
		}
	}

	public void OnGameInit() {
	
		didFire = false;
		HideHowTo2();
	}

	public void OnGameStart() {

		uiHowTo1.SetActive(true);
		uiHowTo2.SetActive(false);
		canFollow = true;
	}

	public void OnGameOver() {

		// Cancelling pending calls stops a scheduled hint from appearing again after the game
		// ends.
		CancelInvoke("HideHowTo1");
		CancelInvoke("HideHowTo2");

		uiHowTo1.SetActive(false);
		uiHowTo2.SetActive(false);
		
		canFollow = false;
	}

	public void OnCarAccelerate() {
	
		if (!didFire) {
			
			didFire = true;
			
			CancelInvoke("HideHowTo1");
			Invoke("HideHowTo1", 1.5f);
		}
	}

	void HideHowTo1() {

		uiHowTo1.SetActive(false);
		uiHowTo2.SetActive(true);

		CancelInvoke("HideHowTo2");
		Invoke("HideHowTo2", 2.0f);
	}

	void HideHowTo2() {

		uiHowTo1.SetActive(false);
		uiHowTo2.SetActive(false);

		canFollow = false;
	}

	public void OnThemeChange() {
	
		labelHowTo1.color = ThemeManager.Instance.themes[ThemeManager.Instance.themeId].scoreTextColor;
		labelHowTo2.color = ThemeManager.Instance.themes[ThemeManager.Instance.themeId].scoreTextColor;
	}
}

using UnityEngine;

public class ScoreManager : MonoBehaviour {

	public static ScoreManager Instance;

	/// <summary>
	/// In level order: gameLevels[levelId - 1].
	/// </summary>
	public GameLevel[] gameLevels;

	public int coinsBonusLetters = 100;

	int currentScore;

	void Awake() {

		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad(gameObject);
		} else if (Instance != this) {
			Destroy(gameObject);
		}
	}

	void Start() {

		MenuLogic.Instance.panelCommonCoinTotal.text = GetCoinAvailable().ToString();
	}

	public void OnGameInit() {

		currentScore = 0;
	}

	public void OnGameStart() {

		PlayerPrefs.SetInt("playCount", GetPlayCount() + 1);
	}

	public void OnGameOver() {

		if (currentScore > GetBestScore()) {

			PlayerPrefs.SetInt("bestScore" + GameMode.Instance.levelId, currentScore);
			Social.ReportScore(currentScore, "level" + GameMode.Instance.levelId, null);
		}
	}

	public void AddScore() {

		currentScore++;
		MenuLogic.Instance.OnTriggerScore();
	}

	public int GetCurrentScore() {

		return currentScore;
	}

	public int GetBestScore() {

		return GetModeBestScore(GameMode.Instance.levelId);
	}

	public int GetModeBestScore(int __levelId) {

		return PlayerPrefs.GetInt("bestScore" + __levelId);
	}

	public int GetPlayCount() {

		return PlayerPrefs.GetInt("playCount");
	}

	public int GetCoinAvailable() {

		return PlayerPrefs.GetInt("coins");
	}

	public void AddCoins(int __coins) {

		PlayerPrefs.SetInt("coins", GetCoinAvailable() + __coins);

		MenuLogic.Instance.panelCommonCoinTotal.text = GetCoinAvailable().ToString();
		MenuLogic.Instance.ShakeCoins();
	}

	public void OnCollectAllBonusLetters() {

		AddCoins(coinsBonusLetters);
	}

	public bool IsGameLevelUnlocked(int __levelId) {

		// Level 1 is always unlocked.
		return __levelId == 1 || PlayerPrefs.GetInt("gameLevelUnlocked" + __levelId) == 1;
	}

	public bool GameLevelTryUnlock(int __levelId) {

		int _price = gameLevels[__levelId - 1].price;

		if (GetCoinAvailable() < _price) {

			return false;
		}

		AddCoins(-_price);
		PlayerPrefs.SetInt("gameLevelUnlocked" + __levelId, 1);

		return true;
	}

	public void ShowLeaderboardUI() {

		Social.ShowLeaderboardUI();
	}

	public void ShowAchievementUI() {

		Social.ShowAchievementsUI();
	}
}

using UnityEngine;

public class WordBonusManager : MonoBehaviour {

	public static WordBonusManager Instance;

	/// <summary>
	/// Adds up from run to run until the bonus is paid.
	/// </summary>
	public int collectedLettersCount;

	void Awake() {

		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad(gameObject);
		} else if (Instance != this) {
			Destroy(gameObject);
		}
	}

	public void CollectLetter() {

		collectedLettersCount++;
		MenuLogic.Instance.wordBonus.UpdateLetters();
	}

	public void ResetBonus() {

		collectedLettersCount = 0;
		MenuLogic.Instance.wordBonus.UpdateLetters();
	}
}

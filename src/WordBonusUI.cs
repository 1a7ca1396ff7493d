using UnityEngine;

public class WordBonusUI : MonoBehaviour {

	/// <summary>
	/// One object per letter, on for each collected.
	/// </summary>
	public GameObject[] letters;

	void Start() {

		UpdateLetters();
	}

	public void UpdateLetters() {

		for (int i = 0; i < letters.Length; i++) {

			letters[i].SetActive(i < WordBonusManager.Instance.collectedLettersCount);
		}
	}
}

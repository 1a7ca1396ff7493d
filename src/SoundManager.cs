using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager Instance;

	/// <summary>
	/// 1 = on, kept in PlayerPrefs; on at first start.
	/// </summary>
	public int isSoundOn;

	public AudioSource audioSource;

	public AudioClip clipButton;
	public AudioClip clipScore;

	void Awake() {

		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad(gameObject);
			isSoundOn = PlayerPrefs.GetInt("isSoundOn", 1);
		} else if (Instance != this) {
			Destroy(gameObject);
		}
	}

	public void Toggle() {

		isSoundOn = isSoundOn == 1 ? 0 : 1;
		PlayerPrefs.SetInt("isSoundOn", isSoundOn);
	}

	public void PlayButton() {

		Play(clipButton);
	}

	public void PlayScore() {

		Play(clipScore);
	}

	void Play(AudioClip __clip) {

		if (isSoundOn == 1) {

			audioSource.PlayOneShot(__clip);
		}
	}
}

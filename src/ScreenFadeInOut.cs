using UnityEngine;

public class ScreenFadeInOut : MonoBehaviour {

	public static ScreenFadeInOut Instance;

	public Animation fadeAnimation;

	void Awake() {

		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad(gameObject);
		} else if (Instance != this) {
			Destroy(gameObject);
		}
	}

	public void DoTransition() {

		fadeAnimation.Stop();
		fadeAnimation.Play("ScreenFadeInOut");
	}
}

using UnityEngine;

public class ThemeManager : MonoBehaviour {

	public static ThemeManager Instance;

	public int themeId;

	public Theme[] themes;

	void Awake() {

		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad(gameObject);
		} else if (Instance != this) {
			Destroy(gameObject);
		}
	}

	public void ChangeTheme() {

		themeId = (themeId + 1) % themes.Length;

		MenuLogic.Instance.OnThemeChange();
		MessageHowTo.Instance.OnThemeChange();
	}
}

using System.IO;
using UnityEngine;

public class ScreenshotManager : MonoBehaviour {

	public static ScreenshotManager Instance;

	/// <summary>
	/// The game's picture, also shown as the share thumbnail.
	/// </summary>
	public RenderTexture renderTexture;

	void Awake() {

		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad(gameObject);
		} else if (Instance != this) {
			Destroy(gameObject);
		}
	}

	public void MakePostImage() {

		RenderTexture.active = renderTexture;

		Texture2D _image = new Texture2D(renderTexture.width, renderTexture.height);
		_image.ReadPixels(new Rect(0, 0, renderTexture.width, renderTexture.height), 0, 0);

		RenderTexture.active = null;

		File.WriteAllBytes(Application.persistentDataPath + "/screenshot.png", _image.EncodeToPNG());
	}
}

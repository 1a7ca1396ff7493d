using UnityEngine;

public class GameMode : MonoBehaviour {

	public static GameMode Instance;

	/// <summary>
	/// 1-based; scene i holds level i+1.
	/// </summary>
	public int levelId = 1;

	void Awake() {

		Instance = this;
	}
}

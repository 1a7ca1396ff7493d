using UnityEngine;

public class Car : MonoBehaviour {

	public static Car Instance;

	public Transform tr;

	public Vector3 crashPosition;

	public Egg eggAttached;

	public float speed = 10.0f;

	Vector3 startPosition;

	void Awake() {

		Instance = this;
		tr = GetComponent<Transform>();
		startPosition = tr.position;
	}

	/// <summary>
	/// Drives forward while the screen is held during a run.
	/// </summary>
	void Update() {

		if (GameLogic.Instance.state == GameLogic.STATE.Game && Input.GetMouseButton(0)) {

			tr.position += new Vector3(speed * Time.deltaTime, 0.0f, 0.0f);

			MessageHowTo.Instance.OnCarAccelerate();
		}
	}

	void OnTriggerEnter2D(Collider2D __other) {

		if (__other.CompareTag("SCORE")) {

			ScoreManager.Instance.AddScore();
			__other.GetComponent<LevelDynamicObject>().RemoveFromGame();

		} else if (__other.CompareTag("LETTER")) {

			WordBonusManager.Instance.CollectLetter();
			__other.GetComponent<LevelDynamicObject>().RemoveFromGame();
		}
	}

	public void OnGameInit() {

		tr.position = startPosition;
	}
}

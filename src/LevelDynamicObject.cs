using UnityEngine;

/// <summary>
/// An object of the level that a run changes (score zones, letters, the ramp); OnGameStart puts it
/// back in play where it started.
/// </summary>
public class LevelDynamicObject : MonoBehaviour {

	public Transform tr;

	public Rigidbody2D rb;

	Vector3 startPosition;

	public virtual void Awake() {

		tr = GetComponent<Transform>();
		rb = GetComponent<Rigidbody2D>();
		startPosition = tr.position;
	}

	public virtual void OnGameStart() {

		gameObject.SetActive(true);
		tr.position = startPosition;
	}

	public virtual void RemoveFromGame() {

		gameObject.SetActive(false);
	}
}

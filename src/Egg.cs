using UnityEngine;

/// <summary>
/// The egg riding on the car.
/// </summary>
public class Egg : MonoBehaviour {

	public Transform tr;

	void Awake() {

		tr = GetComponent<Transform>();
	}
}

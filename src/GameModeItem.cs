using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class GameModeItem {

	public int levelId;

	public Text[] labels;

	public GameObject panelLock;

	public Button buttonMode;

	public Text price;
}

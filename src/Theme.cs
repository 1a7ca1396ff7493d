using UnityEngine;

[System.Serializable]
public class Theme {

	public Color hudCoinTotalColor;
	public Color buttonColor;
	public Color scoreTextColor;
}

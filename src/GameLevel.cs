[System.Serializable]
public class GameLevel {

	/// <summary>
	/// Coins spent to unlock the level.
	/// </summary>
	public int price;
}

using UnityEngine;

public class GameLogic : MonoBehaviour {

	public static GameLogic Instance;

	public enum STATE { Menu, Game, GameOver, HeroSelection, GameModeSelection }

	public STATE state;

	public SystemLanguage systemLanguage;

	LevelDynamicObject[] levelDynamicObjects;

	void Awake() {

		Instance = this;
		systemLanguage = Application.systemLanguage;
	}

	void Start() {

		levelDynamicObjects = FindObjectsOfType<LevelDynamicObject>();

		MenuLogic.Instance.ShowPanelMenu(true);
	}

	void Update() {

		if (state == STATE.Game) {

			MenuLogic.Instance.UpdateGame();
		}
	}

	public void GameInit() {

		ScoreManager.Instance.OnGameInit();
		Car.Instance.OnGameInit();
		MessageHowTo.Instance.OnGameInit();
	}

	public void GameStart() {

		state = STATE.Game;

		ScoreManager.Instance.OnGameStart();
		MenuLogic.Instance.OnGameStart();
		MessageHowTo.Instance.OnGameStart();

		for (int i = 0; i < levelDynamicObjects.Length; i++) {

			levelDynamicObjects[i].OnGameStart();
		}
	}

	public void GameOver() {

		state = STATE.GameOver;

		ScoreManager.Instance.OnGameOver();
		MenuLogic.Instance.OnGameOver();
		MessageHowTo.Instance.OnGameOver();
		AdsManager.Instance.OnGameOver();
	}
}

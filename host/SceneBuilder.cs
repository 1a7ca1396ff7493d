using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does what Unity's scenes do: scene i holds every object of the game with its fields set, level i+1.
/// </summary>
public static class SceneBuilder {

	public static readonly string[] panels = { "panelCommon", "panelMenu", "panelGame", "panelGameOver", "panelShop", "panelGameModeSelection" };

	/// <summary>
	/// The start of the program: Android, scene 0 loaded and woken by a first frame.
	/// </summary>
	public static void StartGame() {

		Application.platform = RuntimePlatform.Android;
		Directory.CreateDirectory(Application.persistentDataPath);
		PlayerLoop.sceneBuilder = Build;
		SceneManager.LoadScene(0);
		PlayerLoop.Step();
	}

	static GameObject New(string __name, Transform __parent = null) {

		GameObject _object = new GameObject(__name);
		_object.transform.parent = __parent;
		return _object;
	}

	static T Add<T>(string __name, Transform __parent = null) where T : Component {

		return New(__name, __parent).AddComponent<T>();
	}

	static object Make(Type __type, string __name, Transform __parent) {

		GameObject _object = New(__name, __parent);

		return __type == typeof(GameObject) ? _object : __type == typeof(Transform) ? _object.transform : _object.AddComponent(__type);
	}

	static T Place<T>(string __name, string __tag, float __x, bool __isTrigger) where T : Component {

		T _component = Add<T>(__name);
		_component.gameObject.tag = __tag;
		_component.transform.position = new Vector3(__x, 0.0f, 0.0f);
		_component.gameObject.AddComponent<BoxCollider2D>().isTrigger = __isTrigger;
		return _component;
	}

	static void Build(int __sceneIndex) {

		MenuLogic _menu = BuildMenuLogic();

		MessageHowTo _howTo = Add<MessageHowTo>("MessageHowTo");
		_howTo.uiHowTo1 = New("uiHowTo1", _howTo.transform);
		_howTo.uiHowTo2 = New("uiHowTo2", _howTo.transform);
		_howTo.labelHowTo1 = Add<Text>("labelHowTo1", _howTo.uiHowTo1.transform);
		_howTo.labelHowTo2 = Add<Text>("labelHowTo2", _howTo.uiHowTo2.transform);

		Add<ThemeManager>("ThemeManager").themes = new[] {
			new Theme { hudCoinTotalColor = new Color(1.0f, 1.0f, 1.0f), buttonColor = new Color(0.3f, 0.7f, 1.0f), scoreTextColor = new Color(0.1f, 0.3f, 0.6f) },
			new Theme { hudCoinTotalColor = new Color(1.0f, 0.9f, 0.3f), buttonColor = new Color(0.9f, 0.6f, 0.2f), scoreTextColor = new Color(0.5f, 0.3f, 0.1f) }
		};

		ScreenFadeInOut _fade = Add<ScreenFadeInOut>("ScreenFadeInOut");
		_fade.fadeAnimation = _fade.gameObject.AddComponent<Animation>();

		SoundManager _sound = Add<SoundManager>("SoundManager");
		_sound.audioSource = _sound.gameObject.AddComponent<AudioSource>();
		_sound.clipButton = new AudioClip { name = "button" };
		_sound.clipScore = new AudioClip { name = "score" };

		Add<ScoreManager>("ScoreManager").gameLevels = new[] { new GameLevel(), new GameLevel { price = 200 } };
		Add<AdsManager>("AdsManager");
		Add<WordBonusManager>("WordBonusManager");
		Add<ScreenshotManager>("ScreenshotManager").renderTexture = new RenderTexture(64, 64, 24);

		ShopManager _shop = Add<ShopManager>("ShopManager");
		_shop.listCars = New("listCars", _menu.panelShopContentShop);
		_shop.listEggs = New("listEggs", _menu.panelShopContentShop);

		Add<GameMode>("GameMode").levelId = __sceneIndex + 1;
		Add<GameLogic>("GameLogic");

		Car _car = Place<Car>("Car", "CAR", 0.0f, false);
		_car.eggAttached = Add<Egg>("Egg", _car.transform);
		_car.eggAttached.transform.localPosition = new Vector3(0.0f, 1.0f, 0.0f);

		for (int i = 0; i < 3; i++) {

			Place<LevelDynamicObject>("score" + i, "SCORE", 5.0f + 5.0f * i, true);
		}
		for (int i = 0; i < 5; i++) {

			Place<LevelDynamicObject>("letter" + i, "LETTER", 20.0f + 2.0f * i, true);
		}

		RampExplode _ramp = Place<RampExplode>("RampExplode", "Untagged", 32.0f, false);
		_ramp.gameObject.AddComponent<Rigidbody2D>();
		_ramp.mesh = New("mesh", _ramp.transform);
		_ramp.meshBroken1 = New("meshBroken1", _ramp.transform);
		_ramp.meshBroken2 = New("meshBroken2", _ramp.transform);
		_ramp.meshBroken1.SetActive(false);
		_ramp.meshBroken2.SetActive(false);
	}

	/// <summary>
	/// One new object per UI field, under the panel (or the bonus banner) its name starts with; arrays
	/// of five, one GameModeItem per level.
	/// </summary>
	static MenuLogic BuildMenuLogic() {

		MenuLogic _menu = Add<MenuLogic>("MenuLogic");

		foreach (string _panel in panels) {

			typeof(MenuLogic).GetField(_panel).SetValue(_menu, New(_panel, _menu.transform));
		}

		foreach (FieldInfo _field in typeof(MenuLogic).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(__f => __f.GetValue(_menu) == null)) {

			string _panelName = _field.Name == "wordBonus" ? "panelGame" : _field.Name == "gameModeItems" ? "panelGameModeSelection" : panels.Append("panelGameOverBannerBonus").LastOrDefault(__p => _field.Name.StartsWith(__p) && _field.Name != __p);
			Transform _parent = _panelName == null ? _menu.transform : ((GameObject)typeof(MenuLogic).GetField(_panelName).GetValue(_menu)).transform;
			Type _type = _field.FieldType;

			if (_type == typeof(GameModeItem[])) {

				_field.SetValue(_menu, new[] { 1, 2 }.Select(__levelId => GameModeItem(__levelId, _parent)).ToArray());

			} else if (_type.IsArray) {

				Array _array = Array.CreateInstance(_type.GetElementType(), 5);

				for (int i = 0; i < 5; i++) {

					_array.SetValue(Make(_type.GetElementType(), _field.Name + i, _parent), i);
				}
				_field.SetValue(_menu, _array);

			} else {

				_field.SetValue(_menu, Make(_type, _field.Name, _parent));
			}
		}

		_menu.wordBonus.letters = Enumerable.Range(0, 5).Select(i => New("wordBonusLetter" + i, _menu.wordBonus.transform)).ToArray();
		_menu.panelGameModeSelectionGameModeNormal = new Color(1.0f, 1.0f, 1.0f);
		_menu.panelGameModeSelectionGameModeSelected = new Color(1.0f, 0.8f, 0.0f);

		return _menu;
	}

	static GameModeItem GameModeItem(int __levelId, Transform __parent) {

		string _name = "level" + __levelId;
		GameObject _lock = New(_name + "Lock", __parent);

		return new GameModeItem {
			levelId = __levelId,
			labels = new[] { Add<Text>(_name + "Name", __parent), Add<Text>(_name + "Best", __parent) },
			panelLock = _lock,
			buttonMode = Add<Button>(_name + "Button", __parent),
			price = Add<Text>(_name + "Price", _lock.transform)
		};
	}
}

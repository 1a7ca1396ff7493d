using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: scene 0, then one command a line (a MenuLogic public method with its argument, as a
/// button press; "hold S"; "wait S"), each followed by what the screen shows.
/// </summary>
public static class Program {

	public static void Main() {

		Application.persistentDataPath = Environment.GetEnvironmentVariable("GAME_DATA") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "driving-game");
		SceneBuilder.StartGame();
		ShowScreen();

		string _line;

		while ((_line = Console.ReadLine()) != null) {

			string[] _words = _line.Split(' ', StringSplitOptions.RemoveEmptyEntries);

			if (_words.Length == 0) {

				continue;
			}

			try {

				if (_words[0] == "hold" || _words[0] == "wait") {

					Input.held = _words[0] == "hold";
					PlayerLoop.Run(float.Parse(_words[1], CultureInfo.InvariantCulture));
					Input.held = false;

				} else {

					MethodInfo _method = typeof(MenuLogic).GetMethod(_words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);

					if (_method == null) {

						Console.WriteLine("unknown command: " + _words[0]);
						continue;
					}
					_method.Invoke(MenuLogic.Instance, BindingFlags.DoNotWrapExceptions, null, _method.GetParameters().Select(__p => Convert.ChangeType(_words[1], __p.ParameterType)).ToArray(), null);
					PlayerLoop.Step();
				}

			} catch (Exception _exception) {

				Console.WriteLine("error: " + _exception.Message);
			}

			ShowScreen();
		}
	}

	/// <summary>
	/// The MenuLogic panels that are active with the labels and plain objects they show, the hints,
	/// and where the car and the ramp are.
	/// </summary>
	static void ShowScreen() {

		foreach (string _panel in SceneBuilder.panels) {

			GameObject _root = (GameObject)typeof(MenuLogic).GetField(_panel).GetValue(MenuLogic.Instance);

			if (_root.activeInHierarchy) {

				Console.WriteLine(_panel + ":" + Describe(_root.transform));
			}
		}
		string _level = "car at " + PositionX(Car.Instance.tr) + Describe(MessageHowTo.Instance.transform);

		foreach (RampExplode _ramp in UnityEngine.Object.FindObjectsOfType<RampExplode>()) {

			_level += " | ramp at " + PositionX(_ramp.tr) + Describe(_ramp.tr);
		}
		Console.WriteLine(_level);
	}

	static string PositionX(Transform __transform) {

		return __transform.position.x.ToString("0.0", CultureInfo.InvariantCulture);
	}

	static string Describe(Transform __root) {

		string _shown = "";

		foreach (Transform _transform in UnityEngine.Object.FindObjectsOfType<Transform>().Where(__t => IsUnder(__t, __root))) {

			Text _text = _transform.GetComponent<Text>();

			if (_text != null && !string.IsNullOrEmpty(_text.text)) {

				_shown += " \"" + _text.text + "\"";

			} else if (_transform.GetComponent<Behaviour>() == null) {

				_shown += " " + _transform.gameObject.name;
			}
		}
		return _shown;
	}

	static bool IsUnder(Transform __transform, Transform __root) {

		return __transform.parent is not null && (__transform.parent == __root || IsUnder(__transform.parent, __root));
	}
}

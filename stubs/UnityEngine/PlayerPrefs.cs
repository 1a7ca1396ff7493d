// Engine stand-in (Unity): saved settings, kept in a file under Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class PlayerPrefs {

		static Dictionary<string, int> values;
		static string file;

		static Dictionary<string, int> Values() {

			string _file = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

			if (_file != file) {

				file = _file;
				values = File.Exists(file) ? File.ReadAllLines(file).Select(__line => __line.Split('=')).ToDictionary(__pair => __pair[0], __pair => int.Parse(__pair[1])) : new Dictionary<string, int>();
			}
			return values;
		}

		internal static void Forget() {

			file = null;
		}

		public static int GetInt(string __key, int __defaultValue = 0) {

			return Values().TryGetValue(__key, out int _value) ? _value : __defaultValue;
		}

		/// <summary>
		/// Unlike Unity, which writes to disk on quit or on Save, every SetInt here rewrites the
		/// whole file at once.
		/// </summary>
		public static void SetInt(string __key, int __value) {

			Values()[__key] = __value;
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(file, values.Select(__pair => __pair.Key + "=" + __pair.Value));
		}
	}
}

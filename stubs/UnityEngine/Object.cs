// Engine stand-in (Unity): the base of every engine object; a destroyed one compares equal to null.
using System.Linq;

namespace UnityEngine {

	public class Object {

		public string name;

		internal bool destroyed;

		internal virtual bool gone => destroyed;

		public static void Destroy(Object __object) {

			__object.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object __object) {

			((__object as Component)?.gameObject ?? (GameObject)__object).kept = true;
		}

		public static T[] FindObjectsOfType<T>() where T : Object {

			return PlayerLoop.Live<T>().ToArray();
		}

		static bool Alive(Object __object) {

			return !ReferenceEquals(__object, null) && !__object.gone;
		}

		public static bool operator ==(Object __a, Object __b) {

			return Alive(__a) ? ReferenceEquals(__a, __b) : !Alive(__b);
		}

		public static bool operator !=(Object __a, Object __b) {

			return !(__a == __b);
		}

		public override bool Equals(object __other) {

			return __other is Object _object && this == _object;
		}

		public override int GetHashCode() {

			return base.GetHashCode();
		}
	}
}

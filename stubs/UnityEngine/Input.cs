// Engine stand-in (Unity): the touch screen; the host says when it is held.
namespace UnityEngine {

	public static class Input {

		public static bool held;

		public static bool GetMouseButton(int __button) {

			return __button == 0 && held;
		}
	}
}

// Engine stand-in (Unity): an RGBA colour.
namespace UnityEngine {

	public struct Color {

		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float __r, float __g, float __b, float __a = 1.0f) {

			r = __r;
			g = __g;
			b = __b;
			a = __a;
		}
	}
}

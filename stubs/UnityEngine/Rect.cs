// Engine stand-in (Unity): a rectangle of pixels.
namespace UnityEngine {

	public struct Rect {

		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float __x, float __y, float __width, float __height) {

			x = __x;
			y = __y;
			width = __width;
			height = __height;
		}
	}
}

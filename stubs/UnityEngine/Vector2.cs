// Engine stand-in (Unity): a 2D point.
namespace UnityEngine {

	public struct Vector2 {

		public float x;
		public float y;

		public Vector2(float __x, float __y) {

			x = __x;
			y = __y;
		}

		public static implicit operator Vector3(Vector2 __vector) {

			return new Vector3(__vector.x, __vector.y, 0.0f);
		}
	}
}

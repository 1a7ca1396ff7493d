// Engine stand-in (Unity): a 3D point.
namespace UnityEngine {

	public struct Vector3 {

		public float x;
		public float y;
		public float z;

		public Vector3(float __x, float __y, float __z) {

			x = __x;
			y = __y;
			z = __z;
		}

		public static Vector3 operator +(Vector3 __a, Vector3 __b) {

			return new Vector3(__a.x + __b.x, __a.y + __b.y, __a.z + __b.z);
		}

		public static Vector3 operator -(Vector3 __a, Vector3 __b) {

			return new Vector3(__a.x - __b.x, __a.y - __b.y, __a.z - __b.z);
		}
	}
}

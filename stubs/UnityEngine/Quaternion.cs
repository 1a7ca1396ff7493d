// Engine stand-in (Unity): a rotation; only "no rotation" is used.
namespace UnityEngine {

	public struct Quaternion {

		public static readonly Quaternion identity = new Quaternion();
	}
}

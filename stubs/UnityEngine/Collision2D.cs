// Engine stand-in (Unity): what an OnCollisionEnter2D message carries: the other object.
namespace UnityEngine {

	public class Collision2D {

		public Transform transform { get; internal set; }
	}
}

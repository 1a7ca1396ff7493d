// Engine stand-in (Unity): the 2D body of an object; no physics is simulated here.
namespace UnityEngine {

	public class Rigidbody2D : Component {

		public bool isKinematic;
	}
}

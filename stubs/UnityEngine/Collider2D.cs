// Engine stand-in (Unity): the 2D shape an object touches others with.
namespace UnityEngine {

	public class Collider2D : Behaviour {

		public bool isTrigger;
	}
}

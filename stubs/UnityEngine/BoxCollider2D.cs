// Engine stand-in (Unity): a box-shaped 2D collider, centred on its object.
namespace UnityEngine {

	public class BoxCollider2D : Collider2D {

		public Vector2 size = new Vector2(1.0f, 1.0f);
	}
}

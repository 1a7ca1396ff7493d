// Engine stand-in (Unity): a polygon-shaped 2D collider; no contacts are computed for it here.
namespace UnityEngine {

	public class PolygonCollider2D : Collider2D {
	}
}

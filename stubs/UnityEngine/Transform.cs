// Engine stand-in (Unity): where an object stands, relative to its parent.
namespace UnityEngine {

	public class Transform : Component {

		public Transform parent;

		public Vector3 localPosition;

		public Quaternion localRotation;

		public Vector3 position {

			get => parent is null ? localPosition : parent.position + localPosition;
			set => localPosition = parent is null ? value : value - parent.position;
		}
	}
}

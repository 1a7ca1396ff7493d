// Engine stand-in (Unity): a part of a GameObject.
namespace UnityEngine {

	public class Component : Object {

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		internal override bool gone => destroyed || gameObject.gone;

		public T GetComponent<T>() where T : class {

			return gameObject.GetComponent<T>();
		}

		public bool CompareTag(string __tag) {

			return gameObject.tag == __tag;
		}
	}
}

// Engine stand-in (Unity): an object of the scene, holding its components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class GameObject : Object {

		public string tag = "Untagged";

		public Transform transform;

		internal bool kept;

		internal List<Component> components = new List<Component>();

		bool active = true;

		public GameObject(string __name = null) {

			name = __name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		Transform parent => transform.parent;

		internal override bool gone => destroyed || (parent is not null && parent.gameObject.gone);

		internal bool keptOnLoad => kept || (parent is not null && parent.gameObject.keptOnLoad);

		public bool activeSelf => active;

		public bool activeInHierarchy => active && !gone && (parent is null || parent.gameObject.activeInHierarchy);

		public void SetActive(bool __value) {

			active = __value;
		}

		public Component AddComponent(Type __type) {

			Component _component = (Component)Activator.CreateInstance(__type);
			_component.gameObject = this;
			components.Add(_component);
			return _component;
		}

		public T AddComponent<T>() where T : Component {

			return (T)AddComponent(typeof(T));
		}

		public T GetComponent<T>() where T : class {

			return components.OfType<T>().FirstOrDefault();
		}
	}
}

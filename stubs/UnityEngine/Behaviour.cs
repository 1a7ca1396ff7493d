// Engine stand-in (Unity): a component that does something while its object is active.
namespace UnityEngine {

	public class Behaviour : Component {
	}
}

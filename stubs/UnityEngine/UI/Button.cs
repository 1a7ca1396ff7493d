// Engine stand-in (Unity UI): a button; the host presses it by calling the method it is wired to.
namespace UnityEngine.UI {

	public class Button : Behaviour {

		public bool interactable = true;

		public ColorBlock colors;
	}
}

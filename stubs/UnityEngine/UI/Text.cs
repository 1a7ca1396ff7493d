// Engine stand-in (Unity UI): a label.
namespace UnityEngine.UI {

	public class Text : Behaviour {

		public string text;

		public Color color;
	}
}

// Engine stand-in (Unity UI): the colours of a button in each of its states.
namespace UnityEngine.UI {

	public struct ColorBlock {

		public Color normalColor;
		public Color highlightedColor;
		public Color pressedColor;
		public Color disabledColor;
	}
}

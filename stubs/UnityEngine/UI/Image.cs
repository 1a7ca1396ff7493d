// Engine stand-in (Unity UI): a coloured picture.
namespace UnityEngine.UI {

	public class Image : Behaviour {

		public Color color;
	}
}

// Engine stand-in (Unity UI): a picture showing a texture.
namespace UnityEngine.UI {

	public class RawImage : Behaviour {

		public Texture texture;

		public bool enabled = true;
	}
}

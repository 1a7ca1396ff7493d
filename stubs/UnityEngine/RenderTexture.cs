// Engine stand-in (Unity): a picture the game is drawn into; nothing is drawn here, so it stays blank.
namespace UnityEngine {

	public class RenderTexture : Texture {

		public static RenderTexture active;

		public RenderTexture(int __width, int __height, int __depth) : base(__width, __height) {
		}
	}
}

// Engine stand-in (Unity): a picture of width x height pixels, RGBA, one byte a channel.
namespace UnityEngine {

	public class Texture : Object {

		public int width;
		public int height;

		internal byte[] pixels;

		internal Texture(int __width, int __height) {

			width = __width;
			height = __height;
			pixels = new byte[__width * __height * 4];
		}
	}
}

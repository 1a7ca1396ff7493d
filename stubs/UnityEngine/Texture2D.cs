// Engine stand-in (Unity): a picture read back from RenderTexture.active and encoded as PNG.
using System;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine {

	public class Texture2D : Texture {

		public Texture2D(int __width, int __height) : base(__width, __height) {
		}

		/// <summary>
		/// Unlike Unity, which reports reads outside the texture as an error, rows are copied here
		/// with no bounds check.
		/// </summary>
		public void ReadPixels(Rect __source, int __destX, int __destY) {

			int _rowBytes = (int)__source.width * 4;

			for (int _row = 0; _row < (int)__source.height; _row++) {

				int _from = (((int)__source.y + _row) * RenderTexture.active.width + (int)__source.x) * 4;
				int _to = ((__destY + _row) * width + __destX) * 4;
				Array.Copy(RenderTexture.active.pixels, _from, pixels, _to, _rowBytes);
			}
		}

		public byte[] EncodeToPNG() {

			MemoryStream _png = new MemoryStream();
			new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlueAlpha, _png);
			return _png.ToArray();
		}
	}
}

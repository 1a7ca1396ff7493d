// Share sheet stand-in (Prime31 Etcetera): prints what the share sheet would be handed.
using System;
using System.IO;

namespace Prime31 {

	public static class EtceteraAndroid {

		public static void shareWithNativeShareIntent(string __text, string __subject, string __chooserTitle, string __imagePath) {

			Console.WriteLine("share \"" + __subject + "\": " + __text);
			Console.WriteLine(File.Exists(__imagePath) ? "attached " + __imagePath + " (" + new FileInfo(__imagePath).Length + " bytes)" : "missing " + __imagePath);
		}
	}
}

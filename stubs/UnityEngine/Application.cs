// Engine stand-in (Unity): the device. Opened links are printed; there is no app for fb:// links.
using System;
using System.Globalization;

namespace UnityEngine {

	public static class Application {

		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

		public static string persistentDataPath;

		public static SystemLanguage systemLanguage => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "fr" ? SystemLanguage.French : SystemLanguage.English;

		public static void OpenURL(string __url) {

			if (!__url.StartsWith("fb://")) {

				Console.WriteLine("open " + __url);
			}
		}
	}
}

// Ad network stand-in (Heyzap): the debug calls print what they would show. No network.
using System;

namespace Heyzap {

	public static class HeyzapAds {

		public static void ShowDebugLogs() {

			Console.WriteLine("ads: debug logs on");
		}

		public static void ShowThirdPartyDebugLogs() {

			Console.WriteLine("ads: third-party debug logs on");
		}

		public static void ShowMediationTestSuite() {

			Console.WriteLine("ads: mediation test suite shown");
		}
	}
}

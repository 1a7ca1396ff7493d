// Ad network stand-in (Heyzap): rewarded videos. With no network, a fetch makes one available at once,
// and a video shown is watched to the end.
using System;

namespace Heyzap {

	public static class HZIncentivizedAd {

		static bool available;

		public static void Fetch() {

			available = true;
		}

		public static bool IsAvailable() {

			return available;
		}

		public static void Show(Action __onWatched) {

			if (available) {

				available = false;
				Console.WriteLine("ads: rewarded video watched");
				__onWatched();
			}
		}
	}
}

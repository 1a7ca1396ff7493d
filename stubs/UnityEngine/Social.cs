// Leaderboard service stand-in (Unity's Social API): what the device would show or send is printed.
using System;

namespace UnityEngine {

	public static class Social {

		public static void ReportScore(long __score, string __board, Action<bool> __callback) {

			Console.WriteLine("leaderboard " + __board + ": score " + __score + " reported");
		}

		public static void ShowLeaderboardUI() {

			Console.WriteLine("leaderboard shown");
		}

		public static void ShowAchievementsUI() {

			Console.WriteLine("achievements shown");
		}
	}
}

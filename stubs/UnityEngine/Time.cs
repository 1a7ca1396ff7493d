// Engine stand-in (Unity): the player loop's virtual clock, one fixed step a frame.
namespace UnityEngine {

	public static class Time {

		public static float deltaTime => 0.02f;

		public static float time { get; internal set; }

		public static int frameCount { get; internal set; }
	}
}

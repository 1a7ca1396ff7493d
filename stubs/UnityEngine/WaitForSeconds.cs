// Engine stand-in (Unity): a coroutine yields it to wait on the player loop's clock.
namespace UnityEngine {

	public class WaitForSeconds {

		internal float seconds;

		public WaitForSeconds(float __seconds) {

			seconds = __seconds;
		}
	}
}

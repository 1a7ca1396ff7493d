// Engine stand-in (Unity): a coroutine yields it to go on once the frame is done.
namespace UnityEngine {

	public class WaitForEndOfFrame {
	}
}

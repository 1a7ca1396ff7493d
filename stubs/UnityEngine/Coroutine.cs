// Engine stand-in (Unity): a running coroutine, or a pending Invoke, waiting on the player loop.
using System.Collections;

namespace UnityEngine {

	public class Coroutine {

		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string invokeName;
		internal float due;
		internal int frame;
		internal bool endOfFrame;
	}
}

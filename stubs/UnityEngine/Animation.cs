// Engine stand-in (Unity): plays named clips; here it only remembers the clip playing.
namespace UnityEngine {

	public class Animation : Behaviour {

		string playing;

		public void Play(string __clip) {

			playing = __clip;
		}

		public void Stop() {

			playing = null;
		}

		public bool IsPlaying(string __clip) {

			return playing == __clip;
		}
	}
}

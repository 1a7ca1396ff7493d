// Engine stand-in (Unity): a sound, known here by its name.
namespace UnityEngine {

	public class AudioClip : Object {
	}
}

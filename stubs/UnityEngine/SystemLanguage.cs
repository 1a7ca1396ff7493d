// Engine stand-in (Unity): the device languages the game tells apart.
namespace UnityEngine {

	public enum SystemLanguage {
		English,
		French
	}
}

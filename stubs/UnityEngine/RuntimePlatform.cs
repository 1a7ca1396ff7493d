// Engine stand-in (Unity): the platforms the game tells apart.
namespace UnityEngine {

	public enum RuntimePlatform {
		LinuxPlayer,
		Android,
		IPhonePlayer
	}
}

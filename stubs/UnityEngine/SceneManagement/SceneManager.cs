// Engine stand-in (Unity): loading a scene drops every object not kept and has the host build the new one.
namespace UnityEngine.SceneManagement {

	public static class SceneManager {

		public static void LoadScene(int __sceneBuildIndex) {

			PlayerLoop.LoadScene(__sceneBuildIndex);
		}
	}
}

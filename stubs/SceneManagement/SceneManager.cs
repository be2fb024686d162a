// Stand-in for the Unity engine, not the engine: a load runs at the end of the frame (Engine.step).
using UnityEngine.Events;

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
		internal static string active;

		public static void LoadScene (string sceneName) {
			Engine.loading = sceneName;
		}

		public static Scene GetActiveScene () {
			return new Scene (active);
		}

		internal static void loaded () {
			sceneLoaded?.Invoke (GetActiveScene (), LoadSceneMode.Single);
		}

		internal static void clear () {
			sceneLoaded = null;
		}
	}
}

// Stand-in for the Unity engine, not the engine: how a scene loads.
namespace UnityEngine.SceneManagement {
	public enum LoadSceneMode {
		Single,
		Additive
	}
}

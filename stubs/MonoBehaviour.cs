// Stand-in for the Unity engine, not the engine: a script; Engine calls its Awake, Start and Update.
namespace UnityEngine {
	public class MonoBehaviour : Component {
		internal bool started;
	}
}

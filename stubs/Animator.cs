// Stand-in for the Unity engine, not the engine: remembers the last trigger it was set.
namespace UnityEngine {
	public class Animator : Component {
		public string lastTrigger;

		public void SetTrigger (string name) {
			lastTrigger = name;
		}
	}
}

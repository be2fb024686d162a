// Stand-in for the Unity engine, not the engine: a UI button; the host invokes onClick.
using UnityEngine.Events;

namespace UnityEngine.UI {
	public class Button : Component {
		public bool interactable = true;
		public UnityEvent onClick = new UnityEvent ();
	}
}

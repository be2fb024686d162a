// Stand-in for the Unity engine, not the engine: a list of callbacks.
using System.Collections.Generic;

namespace UnityEngine.Events {
	public class UnityEvent {
		private List<UnityAction> calls = new List<UnityAction> ();

		public void AddListener (UnityAction call) {
			calls.Add (call);
		}

		public void RemoveAllListeners () {
			calls.Clear ();
		}

		public void Invoke () {
			foreach (UnityAction call in calls.ToArray ()) {
				call ();
			}
		}
	}
}

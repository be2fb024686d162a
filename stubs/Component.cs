// Stand-in for the Unity engine, not the engine: a part of a GameObject.
namespace UnityEngine {
	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal override bool dead () {
			return gameObject.dead ();
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () {
			return gameObject.GetComponentInChildren<T> ();
		}
	}
}

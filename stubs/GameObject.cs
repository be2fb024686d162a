// Stand-in for the Unity engine, not the engine: a scene object with a Transform and components.
using System.Collections.Generic;

namespace UnityEngine {
	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool active = true, dying, keep;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool dropped () {
			return dying || (transform.parent != null && transform.parent.gameObject.dropped ());
		}

		internal bool kept () {
			return keep || (transform.parent != null && transform.parent.gameObject.kept ());
		}

		/// <summary>
		/// Only sets the flag; in Unity, an object made active for the first time also runs the
		/// Awake of scripts added while it was inactive, which never happens here.
		/// </summary>
		public void SetActive (bool value) {
			active = value;
		}

		public bool CompareTag (string tag) {
			return this.tag == tag;
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour && activeInHierarchy) {
				Engine.call (component, "Awake", null);
			}
			return component;
		}

		public T GetComponent<T> () {
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return default (T);
		}

		// Searches inactive children too: the game labels buttons of panels that are still hidden.
		public T GetComponentInChildren<T> () {
			T found = GetComponent<T> ();
			foreach (Transform child in transform) {
				if (found == null) {
					found = child.gameObject.GetComponentInChildren<T> ();
				}
			}
			return found;
		}

		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray ()) {
				if (component is MonoBehaviour) {
					Engine.call (component, methodName, value);
				}
			}
		}

		public static GameObject Find (string name) {
			return Engine.objects.Find (go => go.name == name && go.activeInHierarchy);
		}

		/// <summary>
		/// An undefined tag gives null here and an empty array below, unlike Unity, which throws
		/// for both.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.Find (go => go.tag == tag && go.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.FindAll (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}
	}
}

// Stand-in for the Unity engine, not the engine: the host's side of it. The host registers each
// scene's builder, then runs frames: Starts, Updates, end-of-frame destroys, a pending scene load.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static string loading;
		private static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();

		public static void addScene (string name, Action build) {
			scenes [name] = build;
		}

		public static void step (float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> frame = scripts ();
			foreach (MonoBehaviour script in frame) {
				if (!script.started && live (script)) {
					script.started = true;
					call (script, "Start", null);
				}
			}
			foreach (MonoBehaviour script in frame) {
				if (script.started && live (script)) {
					call (script, "Update", null);
				}
			}
			sweep (go => go.dropped ());
			if (loading != null) {
				SceneManager.active = loading;
				loading = null;
				sweep (go => !go.kept ());
				scenes [SceneManager.active] ();
				SceneManager.loaded ();
			}
		}

		/// <summary>
		/// A new start of the program: every object goes, and the saved PlayerPrefs are read again.
		/// </summary>
		public static void reset () {
			sweep (go => true);
			SceneManager.clear ();
			loading = null;
			Time.timeScale = 1;
			PlayerPrefs.reload ();
		}

		internal static void call (Component target, string name, object value) {
			for (Type type = target.GetType (); type != null; type = type.BaseType) {
				MethodInfo method = type.GetMethod (name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (method != null) {
					method.Invoke (target, method.GetParameters ().Length == 0 ? null : new object[] { value });
					return;
				}
			}
		}

		private static bool live (MonoBehaviour script) {
			return script.gameObject.activeInHierarchy && !script.gameObject.dropped ();
		}

		private static List<MonoBehaviour> scripts () {
			List<MonoBehaviour> found = new List<MonoBehaviour> ();
			foreach (GameObject go in objects) {
				foreach (Component component in go.components) {
					if (component is MonoBehaviour script) {
						found.Add (script);
					}
				}
			}
			return found;
		}

		private static void sweep (Predicate<GameObject> drop) {
			foreach (GameObject go in objects.FindAll (drop)) {
				go.gone = true;
				objects.Remove (go);
			}
		}
	}
}

// Stand-in for the Unity engine, not the engine: the base of its objects. A destroyed object
// compares equal to null, as in the engine.
namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }
		internal bool gone;

		internal virtual bool dead () {
			return gone;
		}

		public static void Destroy (Object obj) {
			((GameObject)obj).dying = true;
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).keep = true;
		}

		public static bool operator == (Object a, Object b) {
			bool noA = (object)a == null || a.dead (), noB = (object)b == null || b.dead ();
			return noA || noB ? noA && noB : (object)a == (object)b;
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}
	}
}

// Stand-in for the Unity engine, not the engine: what the host sends with OnCollisionEnter2D.
namespace UnityEngine {
	public class Collision2D {
		public GameObject gameObject;
	}
}

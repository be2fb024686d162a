// Stand-in for the Unity engine, not the engine: no physics runs; each force adds to the velocity.
namespace UnityEngine {
	public class Rigidbody2D : Component {
		public bool isKinematic;
		public Vector2 velocity;

		public void AddForce (Vector2 force) {
			velocity = velocity + force;
		}
	}
}

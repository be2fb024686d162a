// Stand-in for the Unity engine, not the engine: a collider; the host sends the trigger messages.
namespace UnityEngine {
	public class Collider2D : Component {
	}
}

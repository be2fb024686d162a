// Stand-in for the Unity engine, not the engine: a blank picture.
namespace UnityEngine {
	public class Sprite : Object {
	}
}

// Stand-in for the Unity engine, not the engine: shows a sprite.
namespace UnityEngine {
	public class SpriteRenderer : Component {
		public Sprite sprite;
	}
}

// Stand-in for the Unity engine, not the engine: a UI picture.
namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
	}
}

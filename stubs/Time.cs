// Stand-in for the Unity engine, not the engine: Engine.step sets deltaTime to its time times timeScale.
namespace UnityEngine {
	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}
}

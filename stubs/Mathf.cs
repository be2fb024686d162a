// Stand-in for the Unity engine, not the engine: the maths the game calls.
namespace UnityEngine {
	public static class Mathf {
		public static int RoundToInt (float f) {
			return (int)System.Math.Round (f);
		}
	}
}

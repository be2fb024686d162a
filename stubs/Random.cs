// Stand-in for the Unity engine, not the engine: random numbers.
namespace UnityEngine {
	public static class Random {
		private static System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}
}

// Stand-in for the Unity engine, not the engine: an address to open is reported; nothing opens.
namespace UnityEngine {
	public static class Application {
		public static void OpenURL (string url) {
			System.Console.WriteLine ("[open] " + url);
		}
	}
}

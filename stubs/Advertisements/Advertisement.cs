// Stand-in for the ad service, not the service: a shown ad is reported on standard output and ends
// Finished.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		private static bool initialized;

		public static void Initialize (string gameId) {
			initialized = true;
		}

		public static bool IsReady (string placementId) {
			return initialized;
		}

		public static void Show (string placementId, ShowOptions showOptions) {
			System.Console.WriteLine ("[ad] " + placementId);
			showOptions.resultCallback?.Invoke (ShowResult.Finished);
		}
	}
}

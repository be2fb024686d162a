// Stand-in for the ad service, not the service: how an ad ended.
namespace UnityEngine.Advertisements {
	public enum ShowResult {
		Failed,
		Skipped,
		Finished
	}
}

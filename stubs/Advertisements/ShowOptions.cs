// Stand-in for the ad service, not the service: what to call when an ad ends.
namespace UnityEngine.Advertisements {
	public class ShowOptions {
		public System.Action<ShowResult> resultCallback;
	}
}

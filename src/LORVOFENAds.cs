using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Singleton over the ad service: the rewarded ad pays through UIManager.rewardComplete, and an
/// interstitial shows on every third goal of a match.
/// </summary>
public class LORVOFENAds : MonoBehaviour {

	public static LORVOFENAds instance;
	public string gameId;
	private const string REWARDED_PLACEMENT = "rewardedVideo";
	private const string INTERSTITIAL_PLACEMENT = "video";

	void Awake(){
		if (instance == null) {
			instance = this;
		} else if (instance != this){
			Destroy (gameObject);
		}
		DontDestroyOnLoad (gameObject);
	}

	void Start () {
		Advertisement.Initialize (gameId);
	}

	public void ShowRewardedAdUnity(){
		ShowOptions options = new ShowOptions ();
		options.resultCallback = handleShowResult;
		Advertisement.Show (REWARDED_PLACEMENT, options);
	}

	void handleShowResult(ShowResult result){
		// A skipped or failed ad gives nothing.
		if (result == ShowResult.Finished) {
			UIManager.instance.rewardComplete ();
		}
	}

	public void processInterstitialDisplay(){
		if (GameManager.instance.goalCnt % 3 == 0 && Advertisement.IsReady (INTERSTITIAL_PLACEMENT)) {
			Advertisement.Show (INTERSTITIAL_PLACEMENT, new ShowOptions ());
		}
	}
}

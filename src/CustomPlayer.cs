/*
 * Drives the character-select panel: previous/next step curIndex through the MAX_PLAYER
 * characters, and refreshUI rebuilds every widget from Profile's coin count, stored selection and
 * unlock flags after each change. Selecting stores the index in Profile and rebuilds both teams
 * through GameManager.initTeam, while unlocking spends coins first.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomPlayer : MonoBehaviour {
	/// <summary>
	/// Coins granted per finished rewarded ad; UIManager.rewardComplete adds this amount.
	/// </summary>
	public static int REWARD_COIN = 30;
	public static int CHARACTER_PRICE = 99;
	public const int MAX_PLAYER = 7;
	public int curIndex;
	public int selectedIndex;
	public Sprite[] playerIcons = new Sprite[MAX_PLAYER];
	public Image img;
	public Text title;
	public Button preBtn;
	public Button nextBtn;
	public Button selectBtn;
	public Button myCoin;
	public Text cominSoon;
	public Text winBotTxt;
	public int winBot;
	public Button unlockBtn;
	/// <summary>
	/// Indexed by curIndex in step with playerIcons, so both need MAX_PLAYER entries.
	/// </summary>
	private string[] playerNames = new string[]{
		"Rocky", "Ninja", "Police", 
		"Doctor", "Monks", "Santa",
		"Zombie"
	};

	// Use this for initialization
	void Start () {
		img.sprite = playerIcons[curIndex];
		title.text = playerNames [curIndex];
		refreshUI ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void onClickPre(){
		LORVOFENAudio.instance.onClickBtn ();
		if (curIndex > 0) {
			curIndex--;
			refreshUI ();
		}
	}

	public string getUnlockName(int index){
		return playerNames [index];
	}

	public void onClickNext(){
		LORVOFENAudio.instance.onClickBtn ();
		if (curIndex < (MAX_PLAYER - 1)) {
			curIndex++;
			refreshUI ();
		}
	}

	/// <summary>
	/// Reads Profile fresh on every call rather than caching, so coin and selection changes made
	/// elsewhere show up. Unlocked characters get the select button and locked ones the unlock
	/// button.
	/// </summary>
	public void refreshUI(){
		myCoin.GetComponentInChildren<Text>().text = "My coin\n["+Profile.instance.curCoin()+"]";
		selectedIndex = Profile.instance.getSelectedPlayerIndex ();
		winBot = Profile.instance.getWinBotNum ();
		preBtn.interactable = true;
		nextBtn.interactable = true;
		selectBtn.gameObject.SetActive (false);
		cominSoon.gameObject.SetActive (false);
		winBotTxt.gameObject.SetActive (false);
		if (curIndex == 0) {
			preBtn.interactable = false;
		}
		if (curIndex == (MAX_PLAYER - 1)) {
			nextBtn.interactable = false;
		}
		// The character already stored in Profile gets a disabled button labelled SELECTED.
		if (curIndex == selectedIndex) {
			selectBtn.GetComponentInChildren<Text> ().text = "SELECTED";
			selectBtn.interactable = false;
		} else {
			selectBtn.interactable = true;
			selectBtn.GetComponentInChildren<Text> ().text = "SELECT";
		}
		img.sprite = playerIcons[curIndex];
		title.text = playerNames [curIndex];
		if (Profile.instance.unlocked [curIndex]) {
			selectBtn.gameObject.SetActive (true);
			unlockBtn.gameObject.SetActive (false);
		} else {
			selectBtn.gameObject.SetActive (false);
			unlockBtn.gameObject.SetActive (true);
		}
	}

	public void selectedPlayer(){
//		update current player
		LORVOFENAudio.instance.onClickBtn ();
		Profile.instance.setSelectedPlayerIndex (curIndex);
		refreshUI ();
		LORVOFENLogger.Conso ("Selected Player:" + playerNames [curIndex]);
		GameManager.instance.initTeam ();
	}


	public void onClickUnlockBtn(){
		// Checks the price, then deducts it with a negative earnCoin: with 120 coins, an unlock
		// leaves 21. Below 99 coins nothing is unlocked and the not-enough-coin panel opens
		// instead.
		if (Profile.instance.curCoin() >= CHARACTER_PRICE) {
			LORVOFENAudio.instance.unlock ();
			Profile.instance.unlock (curIndex);
			Profile.instance.earnCoin (-CHARACTER_PRICE);
			refreshUI ();
		} else {
			UIManager.instance.showNotEnoughCoinPanel ();
		}
	}

	public void onClickErnCoin(){
		LORVOFENAds.instance.ShowRewardedAdUnity ();
	}
}

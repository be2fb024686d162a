/*
 * Persistent singleton canvas controller: Start finds each panel by child name and shows only the
 * menu. Button handlers then toggle panels and drive the match by writing GameManager's gs_state,
 * gs_pre, gs_next and game_mode, and GameManager calls back to set up the controls, score,
 * countdown, goal text and game-over panel. Audio settings go to LORVOFENAudio and are saved in
 * Profile, and coin rewards refresh the character panel through SendMessage.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class UIManager : PLTUIManager {

	public static UIManager instance;

	/// <summary>
	/// These are assigned in Start from children of this object, so every panel method needs Start
	/// to have run.
	/// </summary>
	private GameObject bntCtrPanel;
	private GameObject menuPanel;
	private GameObject scorePanel;
	private GameObject optionPanel;
	private GameObject overPanel;
	private GameObject optionBtn;
	private GameObject countDownTxt;
	private GameObject goalTxt;
	private GameObject playerPanel;
	private GameObject ratePanel;
	private GameObject rewardCompletePanel;
	private GameObject notEnoughCoinPanel;
//////// Event handle function /////////////
	public void updateScore(int t1, int t2){
		// Concatenating with string.Empty turns the score ints into text.
		scorePanel.transform.FindChild ("LeftTxt").GetComponent<Text> ().text = string.Empty + t1;
		scorePanel.transform.FindChild ("RightTxt").GetComponent<Text> ().text = string.Empty + t2;
	}

	/// <summary>
	/// The 1P and 2P starts differ only in game_mode; GS_INIT_MATCH makes GameManager zero the
	/// scores and run the countdown.
	/// </summary>
	public void onClickBtn1P(){
		//init score and time
		GameManager.instance.goalCnt = 0;
		LORVOFENAudio.instance.onClickBtn ();
		LORVOFENAudio.instance.randomMusic ();
		GameManager.instance.game_mode = LORVOFENConst.MODE_1P;
		GameManager.instance.gs_state = LORVOFENGameState.GS_INIT_MATCH;
		menuPanel.SetActive (false);
	}

	public void onClickBtn2P(){
		//init score and time
		GameManager.instance.goalCnt = 0;
		LORVOFENAudio.instance.onClickBtn ();
		LORVOFENAudio.instance.randomMusic ();
		GameManager.instance.game_mode = LORVOFENConst.MODE_2P;
		GameManager.instance.gs_state = LORVOFENGameState.GS_INIT_MATCH;
		menuPanel.SetActive (false);
	}

	public void initPlayButton(){
		bntCtrPanel.SetActive (true);
		scorePanel.SetActive (true);
		optionBtn.SetActive (true);
		//button for team left
		bntCtrPanel.transform.FindChild ("CtrBtnt1").gameObject.SetActive (false);
		// Old listeners are removed before adding one, because initPlayButton runs again after
		// every goal and rematch and would otherwise stack handlers that fire a team several times
		// per press.
		bntCtrPanel.transform.FindChild ("CtrBtnt2").gameObject.GetComponent<Button> ().onClick.RemoveAllListeners ();	
		// CtrBtnt2 always drives team2 through GameManager.onClickPlayBtn2.
		bntCtrPanel.transform.FindChild ("CtrBtnt2").gameObject.GetComponent<Button> ().onClick.AddListener (() => GameManager.instance.onClickPlayBtn2());

		//button for team right
		if (GameManager.instance.game_mode == LORVOFENConst.MODE_2P) {
			bntCtrPanel.transform.FindChild ("CtrBtnt1").gameObject.SetActive (true);
			bntCtrPanel.transform.FindChild ("CtrBtnt1").gameObject.GetComponent<Button> ().onClick.RemoveAllListeners ();	
			bntCtrPanel.transform.FindChild ("CtrBtnt1").gameObject.GetComponent<Button> ().onClick.AddListener (() => GameManager.instance.onClickPlayBtn1());
		}
	}

	public void onClickPlayBtn1P(){
		GameManager.instance.onClickPlayBtn1 ();
	}

	public void onClickPlayBtn2P(){
		GameManager.instance.onClickPlayBtn2 ();
	}

	public void showOverPanel(string teamWin){
		overPanel.SetActive (true);
		overPanel.transform.FindChild ("Txt").gameObject.GetComponent<Text> ().text = (teamWin + " WIN ^-^");
	}

	public void hideOverPanel(){
		overPanel.SetActive (false);
	}

	/// <summary>
	/// Toggles the option panel as a pause: opening stores the current state in gs_pre and switches
	/// to GS_OPTION, and a second call restores gs_pre and closes the panel. It is ignored after
	/// game over, although the countdown text is hidden first.
	/// </summary>
	public void showOption(){
		hideCountDown ();
		if (GameManager.instance.gs_state == LORVOFENGameState.GS_GAME_OVER) {
			return;
		}
		goalTxt.SetActive (false);
		refreshOptionPanel ();
		LORVOFENAudio.instance.onClickBtn ();
		if (GameManager.instance.gs_state == LORVOFENGameState.GS_OPTION) {
			// Restoring gs_pre resumes whichever state was interrupted, for example GS_PLAYING if
			// the panel was opened mid-match.
			GameManager.instance.gs_state = GameManager.instance.gs_pre;
			optionPanel.SetActive (false);
		} else {
			GameManager.instance.gs_pre = GameManager.instance.gs_state;
			GameManager.instance.gs_state = LORVOFENGameState.GS_OPTION;
			optionPanel.SetActive (true);
		}
	}

	/// <summary>
	/// A rematch goes through GS_SCENE_TRANSIT with gs_next set to GS_INIT_MATCH. GameManager
	/// passes gs_next to loadScene, so the new match starts with zeroed scores.
	/// </summary>
	public void onClickReMatch(){
		GameManager.instance.goalCnt = 0;
		LORVOFENAudio.instance.onClickBtn ();
		optionPanel.SetActive (false);
		overPanel.SetActive (false);
		GameManager.instance.gs_state = LORVOFENGameState.GS_SCENE_TRANSIT;
		GameManager.instance.gs_next = LORVOFENGameState.GS_INIT_MATCH;
		//init opponent
		Profile.instance.opponentTeam = Profile.instance.randUnlockTeam ();
	}

	/// <summary>
	/// Hides every match widget and shows the menu before queueing a scene load toward
	/// GS_MAIN_MENU.
	/// </summary>
	public void onClickMenu(){
		LORVOFENAudio.instance.onClickBtn ();
		LORVOFENAudio.instance.stopMusic ();
		overPanel.SetActive (false);
		optionPanel.SetActive (false);
		scorePanel.SetActive (false);
		optionBtn.SetActive (false);
		goalTxt.SetActive (false);
		menuPanel.SetActive (true);
		GameManager.instance.gs_state = LORVOFENGameState.GS_SCENE_TRANSIT;
		GameManager.instance.gs_next = LORVOFENGameState.GS_MAIN_MENU;
	}

	public void onClickMusicBtn(){
		// Flips the flag, stops or restarts the music to match, relabels the button and saves the
		// new setting through Profile.
		LORVOFENAudio.instance.musicOn = !LORVOFENAudio.instance.musicOn;
		string txt = "Music.On";
		if (!LORVOFENAudio.instance.musicOn) {
			txt = "Music.Off";
			LORVOFENAudio.instance.stopMusic ();
		} else {
			LORVOFENAudio.instance.playMusic ();
		}
		optionPanel.transform.FindChild ("MusicBtn").gameObject.GetComponentInChildren<Text> ().text = txt;
		Profile.instance.setMusic (LORVOFENAudio.instance.musicOn);
	}

	public void onClickSoundBtn(){
		LORVOFENAudio.instance.soundOn = !LORVOFENAudio.instance.soundOn;
		string txt = "Sound.On";
		if (!LORVOFENAudio.instance.soundOn) {
			txt = "Sound.Off";
		} 
		optionPanel.transform.FindChild ("SoundBtn").gameObject.GetComponentInChildren<Text> ().text = txt;
		Profile.instance.setSound (LORVOFENAudio.instance.soundOn);
	}

	/// <summary>
	/// Called from showOption so both labels match the current audio flags whenever the panel is
	/// shown.
	/// </summary>
	public void refreshOptionPanel(){
		string txt = "Music.On";
		if (!LORVOFENAudio.instance.musicOn) {
			txt = "Music.Off";
		} 
		optionPanel.transform.FindChild ("MusicBtn").gameObject.GetComponentInChildren<Text> ().text = txt;

		string txt2 = "Sound.On";
		if (!LORVOFENAudio.instance.soundOn) {
			txt2 = "Sound.Off";
		} 
		optionPanel.transform.FindChild ("SoundBtn").gameObject.GetComponentInChildren<Text> ().text = txt2;
	}

	/// <summary>
	/// Returns to the state showOption saved in gs_pre, like closing through showOption but without
	/// the game-over check.
	/// </summary>
	public void onClickBack(){
		LORVOFENAudio.instance.onClickBtn ();
		GameManager.instance.gs_state = GameManager.instance.gs_pre;
		optionPanel.SetActive (false);
	}

	public void showCountDown(int num){
		countDownTxt.SetActive (true);
		// GameManager passes the countdown timer's roundInt here each frame.
		countDownTxt.GetComponent<Text> ().text = string.Empty + num;
	}

	public void hideCountDown(){
		countDownTxt.SetActive (false);
	}

	public void showGoal(){
		goalTxt.SetActive (true);
	}

	public void hideGoal(){
		goalTxt.SetActive (false);
	}

	/// <summary>
	/// refreshUI is sent after activation so the character panel shows the current coins and
	/// unlocks.
	/// </summary>
	public void openPlayerPanel(){
		LORVOFENAudio.instance.onClickBtn ();
		menuPanel.SetActive (false);
		playerPanel.SetActive (true);
		playerPanel.SendMessage ("refreshUI");
	}

	public void closePlayerPanel(){
		LORVOFENAudio.instance.onClickBtn ();
		menuPanel.SetActive (true);
		playerPanel.SetActive (false);
	}

	public void showRatePanel(){
		ratePanel.SetActive (true);
	}

	public void rateYes(){
		Profile.instance.rateYes ();
		ratePanel.SetActive (false);
		// Records the choice in Profile before calling rateUs.
		rateUs ();
	}

	public void rateLate(){
		ratePanel.SetActive (false);
	}

	public void rewardComplete(){
		// Credits REWARD_COIN (30), and the message then reads the new total: 50 coins before the
		// ad shows a total of 80.
		Profile.instance.earnCoin (CustomPlayer.REWARD_COIN);
		playerPanel.SendMessage ("refreshUI");
		rewardCompletePanel.SetActive (true);
		string txt = "Congratulation !\n"
			+ "You have earned [" + CustomPlayer.REWARD_COIN +"] Coins" 
			+"\nYou have got total ["+Profile.instance.curCoin()+"] coins";
		rewardCompletePanel.transform.FindChild ("Txt").GetComponent<Text> ().text = txt;
	}

	public void closeRewardCompletePanel(){
		rewardCompletePanel.SetActive (false);
	}

	public void closeNotEnoughCoinPanel(){
		notEnoughCoinPanel.SetActive (false);
	}

	public void showNotEnoughCoinPanel(){
		notEnoughCoinPanel.SetActive (true);
	}

	/// <summary>
	/// Same singleton pattern as GameManager: the first instance survives scene loads and later
	/// copies are destroyed.
	/// </summary>
	void Awake(){
		if (instance == null) {
			instance = this;
		} else if (instance != this){
			Destroy (gameObject);
		}
		DontDestroyOnLoad (gameObject);
	}

	void Start(){
		// Each panel is looked up by its exact child name; if a child is renamed, FindChild
		// returns null and the gameObject access fails.
		bntCtrPanel = transform.FindChild ("BntCtrPanel").gameObject;
		bntCtrPanel.SetActive (false);
		menuPanel = transform.FindChild ("MenuPanel").gameObject;
		menuPanel.SetActive (true);
		scorePanel = transform.FindChild ("ScorePanel").gameObject;
		scorePanel.SetActive (false);
		optionPanel = transform.FindChild ("OptionPanel").gameObject;
		optionPanel.SetActive (false);
		overPanel = transform.FindChild ("OverPanel").gameObject;
		overPanel.SetActive (false);
		optionBtn = transform.FindChild ("OptionBtn").gameObject;
		optionBtn.SetActive (false);
		countDownTxt = transform.FindChild ("CountDownTxt").gameObject;
		countDownTxt.SetActive (false);
		goalTxt = transform.FindChild ("GoalTxt").gameObject;
		goalTxt.SetActive (false);
		playerPanel = transform.FindChild ("PlayerPanel").gameObject;
		playerPanel.SetActive (false);
		ratePanel = transform.FindChild ("RatePanel").gameObject;
		ratePanel.SetActive (false);
		rewardCompletePanel = transform.FindChild ("RewardCompletePanel").gameObject;
		rewardCompletePanel.SetActive (false);
		notEnoughCoinPanel = transform.FindChild ("NotEnoughCoinPanel").gameObject;
		notEnoughCoinPanel.SetActive (false);
	}

	void Update(){
	}
}

/*
 * Persistent singleton match controller: LORVOFENUpdate advances gs_state each frame through scene
 * load, match setup, countdown, play and goal handling. Goal switches it to GS_GOAL; after the
 * goal timer it either ends the match or reloads the scene into GS_INIT_GAME. UI handlers and Goal
 * read and write gs_state, the scores and game_mode directly.
 */
using UnityEngine;

public class GameManager : LORVOFENGameManager {

	public static GameManager instance;
	public Team team1;
	public Team team2;
	public const int MAX_SCORE = 3;
	public int t1Score = 0;
	public int t2Score = 0;
	private PLTCDown goalTime = new PLTCDown(2f);
	private PLTCDown countDown = new PLTCDown (3.5f);
	public int goalCnt = 0;
	public int game_mode = LORVOFENConst.MODE_1P;

//////// Event handle function /////////////
	public void initTeam(){
		// Existing teams get onDestroy before being replaced; the null checks cover the first
		// call, when no teams exist yet.
		if (team1 != null) {
			team1.onDestroy ();
		}
		if (team2 != null) {
			team2.onDestroy ();
		}
		team1 = new Team (Team.TEAM_LEFT);
		team2 = new Team (Team.TEAM_RIGHT);
	}

	public void onStop(){
		team1.onStop ();
		team2.onStop ();
	}

	public void onClickPlayBtn1(){
		team1.onClickBtn ();
	}

	public void onClickPlayBtn2(){
		team2.onClickBtn ();
	}

	/// <summary>
	/// Keeps the first instance and destroys later copies, so only one controller survives scene
	/// loads.
	/// </summary>
	void Awake(){
		if (instance == null) {
			instance = this;
		} else if (instance != this){
			Destroy (gameObject);
		}
		UnityEngine.SceneManagement.SceneManager.sceneLoaded += SceneLoadNotify;
		DontDestroyOnLoad (gameObject);
	}


	protected override void LORVOFENStart(){
		LORVOFENLogger.Conso ("Init Team");
	}

	protected override void LORVOFENUpdate () {
		switch (gs_state) {
		case LORVOFENGameState.GS_LOADING:
			break;
		case LORVOFENGameState.GS_SPLASH:
			break;
		case LORVOFENGameState.GS_LOAD_SCENE:
			// Waits for isSceneLoaded, then switches to the queued gs_next and rebuilds both
			// teams.
			if (isSceneLoaded) {
				gs_state = gs_next;
				initTeam ();
			}
			break;
		case LORVOFENGameState.GS_MAIN_MENU:
			break;
		case LORVOFENGameState.GS_OPTION:
			break;
		case LORVOFENGameState.GS_INIT_MATCH:
			//init first time or after goal event
			t1Score = 0;
			t2Score = 0;
			// Only a new match zeroes the scores and recreates the countdown; after a goal the
			// reload enters GS_INIT_GAME directly, so the scores carry over.
			countDown = new PLTCDown (3.5f);	
			gs_state = LORVOFENGameState.GS_INIT_GAME;
		break;
		case LORVOFENGameState.GS_INIT_GAME:
			UIManager.instance.initPlayButton ();
			UIManager.instance.updateScore (t1Score, t2Score);
			gs_state = LORVOFENGameState.GS_COUNT_DOWN;
			break;
		case LORVOFENGameState.GS_INTRO:
			break;
		case LORVOFENGameState.GS_COUNT_DOWN:
			UIManager.instance.showCountDown (countDown.roundInt ());
			if (countDown.expire ()) {
				LORVOFENAudio.instance.startSound ();
				UIManager.instance.hideCountDown ();
				team1.onResume ();
				team2.onResume ();
				if (game_mode == LORVOFENConst.MODE_1P) {
					team1.onAuto ();
				}
				// The ball is released only once the countdown ends, by making its body
				// non-kinematic.
				GameObject.Find ("Ball").GetComponent<Rigidbody2D> ().isKinematic = false;
				gs_state = LORVOFENGameState.GS_PLAYING;
			}
			break;

		case LORVOFENGameState.GS_PLAYING:
			break;
		case LORVOFENGameState.GS_GOAL:
			GameObject.Find ("Main Camera").SendMessage ("onFollow");
			if (goalTime.expire ()) {
				LORVOFENAds.instance.processInterstitialDisplay ();
				// Undoes the half-speed slow motion that Goal sets.
				Time.timeScale = 1;	//recover time
				UIManager.instance.hideGoal ();
				UIManager.instance.updateScore (t1Score, t2Score);
				//check if game over
				if (t1Score == MAX_SCORE || t2Score == MAX_SCORE) {
					gs_state = LORVOFENGameState.GS_GAME_OVER;
					//randome opponent team
					Profile.instance.opponentTeam = Profile.instance.randUnlockTeam ();
					//show game over panel
					string winTeam = (t1Score > t2Score) ? team1.team_name : team2.team_name;
					if(game_mode == LORVOFENConst.MODE_1P || game_mode == LORVOFENConst.MODE_2P){
						// The bot-win count, 10 coins and 3 rank points are credited only when
						// team2 outscores team1.
						if(t2Score > t1Score){
							Profile.instance.winBot();
							Profile.instance.earnCoin(10);
							Profile.instance.increaseRankPoint();
							int cntWin = Profile.instance.getWinBotNum();
							// The rate panel appears on the 6th, 9th, 12th and later wins (at
							// least 5 and a multiple of 3) until isRate is true.
							if(cntWin >= 5 && (cntWin % 3 == 0) && !Profile.instance.isRate()){
								//Show Rate Panel
								UIManager.instance.showRatePanel();
							}
						}
					}
					Profile.instance.saveRankPoint();
					UIManager.instance.showOverPanel (winTeam);
				} else {
					// The match is not over, so the scene reloads and play restarts from
					// GS_INIT_GAME.
					loadScene (LORVOFENGameState.GS_INIT_GAME);
				}
			}
			break;
		case LORVOFENGameState.GS_PAUSE:
			break;
		case LORVOFENGameState.GS_RESUME:
			break;
		case LORVOFENGameState.GS_GAME_OVER:
			break;
		case LORVOFENGameState.GS_SCENE_TRANSIT:
			loadScene (gs_next);
			break;
		}

	}



}

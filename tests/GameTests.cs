/*
 * Drives the whole game through Program's text commands (click, wait, goal, land) and checks both
 * game state and the text the program writes to the console. The constructor points
 * PLAYERPREFS_DIR at a new temp folder, captures Console output and then calls Program.start, so
 * each test begins at the main menu with no saved data. said returns and clears the captured text,
 * so each check sees only what was written since the last call. Parallel runs are disabled because
 * the tests share static instances, Console output and the environment variable.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// One test a job, through example's scene and frame loop; each starts the game on empty PlayerPrefs.
/// </summary>
public class GameTests {

	private StringWriter output = new StringWriter ();

	public GameTests () {
		// The variable is set before Program.start so that the prefs are read from the empty
		// folder.
		Environment.SetEnvironmentVariable ("PLAYERPREFS_DIR", Directory.CreateTempSubdirectory ().FullName);
		Console.SetOut (output);
		Program.start ();
	}

	static void run (string command) {
		Program.command (command);
	}

	static GameObject find (string name) {
		return GameObject.Find (name);
	}

	static Ninja ninja (string name) {
		return find (name).GetComponent<Ninja> ();
	}

	/// <summary>
	/// The 4 seconds cover the countdown: one second in it still reads "3", and after four play has
	/// begun.
	/// </summary>
	static void kickoff (string mode) {
		run ("click MenuPanel/" + mode);
		run ("wait 4");
	}

	/// <summary>
	/// The 8 seconds after each goal let the goal pause and the scene reload finish before the next
	/// goal.
	/// </summary>
	static void win (string goal) {
		for (int i = 0; i < GameManager.MAX_SCORE; i++) {
			run ("goal " + goal);
			run ("wait 8");
		}
	}

	string said () {
		string text = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return text;
	}

	[Fact]
	public void opensOnTheMainMenuWithBothTeams () {
		Assert.Equal (LORVOFENGameState.GS_MAIN_MENU, GameManager.instance.gs_state);
		Assert.Equal (2, GameManager.instance.team1.players.Length);
		Assert.Equal (2, GameManager.instance.team2.players.Length);
		Assert.Contains ("MenuPanel: Btn1P", said ());
	}

	[Fact]
	public void onePlayerCountsDownThenTheBotPlays () {
		run ("click MenuPanel/Btn1P");
		run ("wait 1");
		// Before kickoff the ball is kinematic, so it cannot move during the countdown.
		Assert.EndsWith ("CountDownTxt: \"3\"\n", said ());
		Assert.True (find ("Ball").GetComponent<Rigidbody2D> ().isKinematic);
		run ("wait 3");
		string screen = said ();
		Assert.Contains ("[sound] kickoff", screen);
		// In one-player mode only the second control button is shown, and after one more second
		// the left player has jumped unprompted while the right one is still at rest.
		Assert.Contains ("BntCtrPanel: CtrBtnt2[CtrBtnt2]\n", screen);
		Assert.Equal (LORVOFENGameState.GS_PLAYING, GameManager.instance.gs_state);
		Assert.False (find ("Ball").GetComponent<Rigidbody2D> ().isKinematic);
		run ("wait 1");
		Assert.True (ninja ("Player_L1").affectBody.velocity.y > 0);
		Assert.Equal (0, ninja ("Player_R1").affectBody.velocity.y);
	}

	[Fact]
	public void twoPlayersEachDriveTheirOwnTeam () {
		kickoff ("Btn2P");
		Assert.Contains ("BntCtrPanel: CtrBtnt1[CtrBtnt1] CtrBtnt2[CtrBtnt2]\n", said ());
		run ("click BntCtrPanel/CtrBtnt1");
		// Each button moves only its own team: CtrBtnt1 lifts the left side and leaves Player_R2
		// at 0.
		Assert.Equal (5000, ninja ("Player_L2").affectBody.velocity.y);
		Assert.Equal (0, ninja ("Player_R2").affectBody.velocity.y);
		run ("click BntCtrPanel/CtrBtnt2");
		Assert.Equal (5000, ninja ("Player_R2").affectBody.velocity.y);
	}

	[Fact]
	public void aTapKicksAndJumpsUntilTheyLand () {
		kickoff ("Btn2P");
		said ();
		Ninja player = ninja ("Player_R1");
		run ("click BntCtrPanel/CtrBtnt2");
		// The right team kicks toward negative x. A second tap 0.3 s later, while still airborne,
		// doubles the shoe speed to -4000 but leaves the body at 5000.
		Assert.Equal (-2000, player.shoe.velocity.x);
		Assert.Equal (5000, player.affectBody.velocity.y);
		Assert.Contains ("[sound] jump", said ());
		run ("wait 0.3");
		run ("click BntCtrPanel/CtrBtnt2");
		Assert.Equal (-4000, player.shoe.velocity.x);
		Assert.Equal (5000, player.affectBody.velocity.y);
		run ("land Player_R1");
		run ("click BntCtrPanel/CtrBtnt2");
		// After landing, the next tap gives Player_R1 10000 while Player_R2 shows 5000; 7.5 s
		// later the same tap gives Player_R2 10000 as well.
		Assert.Equal (10000, player.affectBody.velocity.y);
		Assert.Equal (5000, ninja ("Player_R2").affectBody.velocity.y);
		run ("wait 7.5");
		run ("click BntCtrPanel/CtrBtnt2");
		Assert.Equal (10000, ninja ("Player_R2").affectBody.velocity.y);
	}

	[Fact]
	public void aGoalPausesThenTheSceneLoadsAgain () {
		kickoff ("Btn2P");
		GameObject ball = find ("Ball");
		ball.transform.position = new Vector3 (5, 0, 0);
		run ("goal Goal_1");
		// A ball in Goal_1 scores for team 2. Play then runs at half speed and the players stop.
		Assert.Equal (1, GameManager.instance.t2Score);
		Assert.Equal (0.5f, Time.timeScale);
		Assert.Contains ("GoalTxt: \"GOAL\"", said ());
		Assert.Equal (PlayerState.PS_STOP, ninja ("Player_L1").ps_state);
		run ("wait 2.5");
		Assert.Equal ("jump", find ("Fan_3").GetComponent<Animator> ().lastTrigger);
		Assert.True (find ("Main Camera").transform.position.x > 0);
		run ("wait 1.7");
		// After 4.2 s in all, the scene has reloaded: a new Ball object, normal time scale, the
		// score kept, and a new countdown.
		Assert.NotSame (ball, find ("Ball"));
		Assert.Equal (1, Time.timeScale);
		string screen = said ();
		Assert.Contains ("ScorePanel: \"0\" \"1\"\n", screen);
		Assert.Contains ("CountDownTxt", screen);
		run ("wait 4");
		run ("goal Goal_2");
		run ("wait 8");
		Assert.Contains ("ScorePanel: \"1\" \"1\"\n", screen = said ());
		// In this sequence the video ad appears only after the third goal, not after the second.
		Assert.DoesNotContain ("[ad]", screen);
		run ("goal Goal_2");
		run ("wait 4.2");
		Assert.Contains ("[ad] video", said ());
	}

	[Fact]
	public void threeGoalsEndTheGame () {
		// The name is read before kickoff so the win message can be matched. Goals in Goal_2 score
		// for the left team.
		string left = GameManager.instance.team1.team_name;
		kickoff ("Btn2P");
		win ("Goal_2");
		Assert.Contains ("OverPanel: \"" + left + " WIN ^-^\"", said ());
		Assert.Equal (0, Profile.instance.curCoin ());
		int rank = Profile.instance.rankPoint;
		run ("click OverPanel/ReMatchBtn");
		run ("wait 4");
		win ("Goal_1");
		Assert.Contains ("OverPanel: \"Rocky WIN ^-^\"", said ());
		// A left-side win pays nothing. A win by the right team, Rocky, pays 10 coins, counts one
		// bot win and saves 3 rank points.
		Assert.Equal (10, Profile.instance.curCoin ());
		Assert.Equal (1, Profile.instance.getWinBotNum ());
		Assert.Equal (rank + 3, PlayerPrefs.GetInt ("RANK_POINT"));
	}

	[Fact]
	public void optionsPauseAndTheirTogglesStand () {
		kickoff ("Btn1P");
		run ("click OptionBtn");
		Assert.Equal (LORVOFENGameState.GS_OPTION, GameManager.instance.gs_state);
		run ("click OptionPanel/MusicBtn");
		// Switching music off stops the music source, and switching it back on restarts it.
		Assert.False (LORVOFENAudio.instance.musicSource.isPlaying);
		run ("click OptionPanel/MusicBtn");
		Assert.True (LORVOFENAudio.instance.musicSource.isPlaying);
		run ("click OptionPanel/MusicBtn");
		run ("click OptionPanel/SoundBtn");
		Assert.Contains ("MusicBtn[Music.Off] SoundBtn[Sound.Off]", said ());
		run ("click OptionBtn");
		Assert.Equal (LORVOFENGameState.GS_PLAYING, GameManager.instance.gs_state);
		run ("click OptionBtn");
		// Both OptionBtn and BackBtn return from the options to play.
		run ("click OptionPanel/BackBtn");
		Assert.Equal (LORVOFENGameState.GS_PLAYING, GameManager.instance.gs_state);
		// Program.start runs again without a new temp folder, so the music and sound switched off
		// above stay off: the new match plays neither.
		Program.start ();
		run ("click MenuPanel/Btn1P");
		Assert.False (LORVOFENAudio.instance.musicSource.isPlaying);
		Assert.DoesNotContain ("[sound]", said ());
	}

	[Fact]
	public void rematchAndMenuFromTheOptions () {
		kickoff ("Btn2P");
		run ("goal Goal_1");
		run ("wait 8");
		run ("click OptionBtn");
		run ("click OptionPanel/ReMatchBtn");
		run ("wait 0.1");
		// ReMatchBtn from the options resets the score to 0 0 and restarts the countdown.
		Assert.Equal (LORVOFENGameState.GS_COUNT_DOWN, GameManager.instance.gs_state);
		Assert.Contains ("ScorePanel: \"0\" \"0\"\n", said ());
		run ("click OptionBtn");
		run ("click OptionPanel/MenuBtn");
		run ("wait 0.1");
		Assert.Equal (LORVOFENGameState.GS_MAIN_MENU, GameManager.instance.gs_state);
		Assert.Contains ("MenuPanel: Btn1P", said ());
		// MenuBtn returns to the main menu and leaves the music stopped.
		Assert.False (LORVOFENAudio.instance.musicSource.isPlaying);
	}

	[Fact]
	public void theCharacterPanelBrowsesUnlocksAndSelects () {
		run ("click MenuPanel/PlayerBtn");
		// On the first character PreBtn is off, and after MAX_PLAYER clicks NextBtn can no longer
		// be used.
		Assert.Contains ("PreBtn[PreBtn](off)", said ());
		for (int i = 0; i < CustomPlayer.MAX_PLAYER; i++) {
			run ("click PlayerPanel/NextBtn");
		}
		Assert.Contains ("PlayerPanel/NextBtn is not interactable", said ());
		run ("click PlayerPanel/UnlockBtn");
		Assert.Contains ("NotEnoughCoinPanel:", said ());
		run ("click NotEnoughCoinPanel/CloseBtn");
		// With no coins, unlocking opens NotEnoughCoinPanel. With exactly CHARACTER_PRICE it
		// succeeds and leaves 0 coins.
		Profile.instance.earnCoin (CustomPlayer.CHARACTER_PRICE);
		run ("click PlayerPanel/UnlockBtn");
		Assert.Equal (0, Profile.instance.curCoin ());
		run ("click PlayerPanel/SelectBtn");
		Assert.Contains ("SelectBtn[SELECTED](off)", said ());
		Assert.Equal (6, Profile.instance.getSelectedPlayerIndex ());
		// Selecting character 6 also renames the right team.
		Assert.Equal ("Zombie", GameManager.instance.team2.team_name);
		run ("click PlayerPanel/CloseBtn");
		Assert.Contains ("MenuPanel:", said ());
	}

	[Fact]
	public void aRewardedAdPaysCoins () {
		run ("click MenuPanel/PlayerBtn");
		run ("click PlayerPanel/MyCoin");
		string screen = said ();
		Assert.Contains ("[ad] rewardedVideo", screen);
		// Clicking MyCoin plays a rewarded video, and the completed reward brings the total to 30
		// coins.
		Assert.Contains ("total [30] coins", screen);
		Assert.Contains ("MyCoin[My coin\\n[30]]", screen);
		run ("click RewardCompletePanel/CloseBtn");
		Assert.DoesNotContain ("RewardCompletePanel", said ());
	}

	[Fact]
	public void theRatePromptShowsEveryThirdWinUntilRated () {
		// The count is preset so that this win makes 6, a multiple of 3, which brings up the
		// prompt. The later presets make 9 and then 12.
		PlayerPrefs.SetInt ("WIN_BOT_NUM", 5);
		kickoff ("Btn2P");
		win ("Goal_1");
		Assert.Contains ("RatePanel:", said ());
		run ("click RatePanel/LaterBtn");
		Assert.DoesNotContain ("RatePanel:", said ());
		// LaterBtn closes the prompt without marking the game as rated.
		Assert.False (Profile.instance.isRate ());
		PlayerPrefs.SetInt ("WIN_BOT_NUM", 8);
		run ("click OverPanel/ReMatchBtn");
		run ("wait 4");
		win ("Goal_1");
		Assert.Contains ("RatePanel:", said ());
		run ("click RatePanel/YesBtn");
		Assert.Contains ("[open] market://", said ());
		PlayerPrefs.SetInt ("WIN_BOT_NUM", 11);
		run ("click OverPanel/ReMatchBtn");
		run ("wait 4");
		win ("Goal_1");
		// At 12 wins there is no prompt, because YesBtn has already marked the game as rated.
		Assert.DoesNotContain ("RatePanel:", said ());
	}

	[Fact]
	public void thePitchMovesOnItsOwn () {
		Ball ball = find ("Ball").GetComponent<Ball> ();
		Assert.Contains (find ("Skin").GetComponent<SpriteRenderer> ().sprite, ball.sprites);
		ball.kick ();
		Assert.Equal (ball.v2, find ("Ball").GetComponent<Rigidbody2D> ().velocity);
		Rotator rotator = find ("Obstacle").GetComponent<Rotator> ();
		run ("wait 2.1");
		Assert.True (rotator.speed < 0);
		Animator animator = find ("Fan_1").GetComponent<Animator> ();
		find ("Fan_1").SendMessage ("setupWave");
		run ("wait 1.3");
		Assert.Equal ("jump", animator.lastTrigger);
		run ("wait 3");
		Assert.Equal ("stand", animator.lastTrigger);
	}
}

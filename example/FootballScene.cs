/*
 * Builds the whole scene in code each time it loads: a GameManager, a Sound object with named
 * clips and two AudioSources, an ads object, a canvas of named panels, and the pitch. Buttons are
 * wired here to UIManager and CustomPlayer methods. Other code looks up the tags and names given
 * here: Team finds players by tag, and Program clicks buttons by a path of names under the canvas.
 * The helpers child, text and button each create a named child object under a parent and return
 * what they added.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// The game's one scene, built in code as the editor's scene file holds it; every load builds it again.
/// </summary>
public class FootballScene {

	/// <summary>
	/// The key under which Program registers build, and the name it then loads.
	/// </summary>
	public const string NAME = "Main";

	public static void build () {
		new GameObject ("GameManager").AddComponent<GameManager> ();
		GameObject sound = new GameObject ("Sound");
		LORVOFENAudio audio = sound.AddComponent<LORVOFENAudio> ();
		audio.clickClip = clip ("click");
		audio.unlockClip = clip ("unlock");
		audio.kickoffClip = clip ("kickoff");
		audio.goalClip = clip ("goal");
		audio.jumpClip = clip ("jump");
		audio.musicClips = new AudioClip[] { clip ("music1"), clip ("music2") };
		// Both sources sit on the Sound object; LORVOFENAudio tells them apart only by which field
		// holds each.
		audio.soundSource = sound.AddComponent<AudioSource> ();
		audio.musicSource = sound.AddComponent<AudioSource> ();
		// Set right after AddComponent, so it is in place before the first frame runs
		// LORVOFENAds.Start, which hands it to Advertisement.Initialize.
		new GameObject ("Ads").AddComponent<LORVOFENAds> ().gameId = "0";
		buildCanvas ();
		buildPitch ();
	}

	static void buildCanvas () {
		GameObject canvas = new GameObject ("Canvas");
		UIManager ui = canvas.AddComponent<UIManager> ();
		ui.storeUrl = "market://details?id=com.example.football";
		GameObject ctr = child (canvas, "BntCtrPanel");
		// A null action adds no listener, so these two buttons do nothing on click unless other
		// code adds one.
		button (ctr, "CtrBtnt1", null);
		button (ctr, "CtrBtnt2", null);
		GameObject menu = child (canvas, "MenuPanel");
		button (menu, "Btn1P", ui.onClickBtn1P);
		button (menu, "Btn2P", ui.onClickBtn2P);
		button (menu, "PlayerBtn", ui.openPlayerPanel);
		GameObject score = child (canvas, "ScorePanel");
		text (score, "LeftTxt", "0");
		text (score, "RightTxt", "0");
		GameObject option = child (canvas, "OptionPanel");
		button (option, "MusicBtn", ui.onClickMusicBtn);
		button (option, "SoundBtn", ui.onClickSoundBtn);
		button (option, "BackBtn", ui.onClickBack);
		// OptionPanel and OverPanel each have a ReMatchBtn and a MenuBtn, so a click path must
		// name the panel, as in OverPanel/MenuBtn.
		button (option, "ReMatchBtn", ui.onClickReMatch);
		button (option, "MenuBtn", ui.onClickMenu);
		GameObject over = child (canvas, "OverPanel");
		text (over, "Txt", "");
		button (over, "ReMatchBtn", ui.onClickReMatch);
		button (over, "MenuBtn", ui.onClickMenu);
		button (canvas, "OptionBtn", ui.showOption);
		text (canvas, "CountDownTxt", "");
		text (canvas, "GoalTxt", "GOAL");
		GameObject panel = child (canvas, "PlayerPanel");
		// Team later finds this component as the canvas's PlayerPanel child, to name each side's
		// character.
		CustomPlayer player = panel.AddComponent<CustomPlayer> ();
		player.img = child (panel, "Img").AddComponent<Image> ();
		player.title = text (panel, "Title", "");
		player.preBtn = button (panel, "PreBtn", player.onClickPre);
		player.nextBtn = button (panel, "NextBtn", player.onClickNext);
		player.selectBtn = button (panel, "SelectBtn", player.selectedPlayer);
		player.unlockBtn = button (panel, "UnlockBtn", player.onClickUnlockBtn);
		player.myCoin = button (panel, "MyCoin", player.onClickErnCoin);
		player.cominSoon = text (panel, "CominSoon", "Coming soon");
		player.winBotTxt = text (panel, "WinBotTxt", "");
		// Needs playerIcons to exist already with at least MAX_PLAYER slots; each slot gets a
		// blank sprite.
		for (int i = 0; i < CustomPlayer.MAX_PLAYER; i++) {
			player.playerIcons [i] = new Sprite ();
		}
		button (panel, "CloseBtn", ui.closePlayerPanel);
		GameObject rate = child (canvas, "RatePanel");
		button (rate, "YesBtn", ui.rateYes);
		button (rate, "LaterBtn", ui.rateLate);
		GameObject reward = child (canvas, "RewardCompletePanel");
		text (reward, "Txt", "");
		button (reward, "CloseBtn", ui.closeRewardCompletePanel);
		button (child (canvas, "NotEnoughCoinPanel"), "CloseBtn", ui.closeNotEnoughCoinPanel);
	}

	static void buildPitch () {
		new GameObject ("Main Camera").AddComponent<Follower> ().speed = 5;
		GameObject ball = new GameObject ("Ball");
		ball.tag = "BALL_TAG";
		ball.AddComponent<Rigidbody2D> ().isKinematic = true;
		// Program's goal command passes this collider to a goal's OnTriggerEnter2D.
		ball.AddComponent<Collider2D> ();
		Ball skins = ball.AddComponent<Ball> ();
		skins.sprites = new Sprite[] { new Sprite (), new Sprite () };
		skins.v2 = new Vector2 (300, 300);
		child (ball, "Skin").AddComponent<SpriteRenderer> ();
		new GameObject ("Goal_1").AddComponent<Goal> ();
		new GameObject ("Goal_2").AddComponent<Goal> ();
		// Program's land command hands a player's Pendulum a collision with this object.
		new GameObject ("Stick").tag = "PENDULUM_STICK_TAG";
		// The right team faces left, so its shoes kick the other way.
		player ("Player_L1", Team.TEAM_LEFT, 0);
		player ("Player_L2", Team.TEAM_LEFT, 0);
		player ("Player_R1", Team.TEAM_RIGHT, 180);
		player ("Player_R2", Team.TEAM_RIGHT, 180);
		for (int i = 1; i <= 3; i++) {
			GameObject fan = new GameObject ("Fan_" + i);
			fan.tag = "FAN_TAG";
			fan.AddComponent<Fan> ().animator = fan.AddComponent<Animator> ();
		}
		new GameObject ("Obstacle").AddComponent<Rotator> ().speed = 50;
	}

	/// <summary>
	/// The tag must be Team.TEAM_LEFT or TEAM_RIGHT, since a Team gathers its Ninja players by that
	/// tag; the child name Pendulum is what Program's land command looks up.
	/// </summary>
	static void player (string name, string team, float turn) {
		GameObject go = new GameObject (name);
		go.tag = team;
		Ninja ninja = go.AddComponent<Ninja> ();
		ninja.affectBody = go.AddComponent<Rigidbody2D> ();
		GameObject shoe = child (go, "Shoe");
		// turn is in degrees about z: 0 for the left side, 180 for the right.
		shoe.transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, turn));
		ninja.shoe = shoe.AddComponent<Rigidbody2D> ();
		child (go, "Pendulum").AddComponent<Pendulum> ();
	}

	static AudioClip clip (string name) {
		AudioClip clip = new AudioClip ();
		clip.name = name;
		return clip;
	}

	static GameObject child (GameObject parent, string name) {
		GameObject go = new GameObject (name);
		go.transform.parent = parent.transform;
		return go;
	}

	static Text text (GameObject parent, string name, string value) {
		Text text = child (parent, name).AddComponent<Text> ();
		text.text = value;
		return text;
	}

	static Button button (GameObject parent, string name, UnityAction onClick) {
		GameObject go = child (parent, name);
		// Every button gets a child Text labelled with its own name, so Program prints MenuBtn as
		// MenuBtn[MenuBtn].
		text (go, "Text", name);
		Button button = go.AddComponent<Button> ();
		if (onClick != null) {
			button.onClick.AddListener (onClick);
		}
		return button;
	}
}

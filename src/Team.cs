using UnityEngine;

/// <summary>
/// One side of the match: the Ninja players that the loaded scene tags for it, playing one character.
/// </summary>
public class Team {

	public const string TEAM_LEFT = "TEAM_LEFT_TAG";
	public const string TEAM_RIGHT = "TEAM_RIGHT_TAG";
	public string team_name;
	public Ninja[] players;

	public Team(string side){
		GameObject[] objs = GameObject.FindGameObjectsWithTag (side);
		players = new Ninja[objs.Length];
		for (int i = 0; i < objs.Length; i++) {
			players [i] = objs [i].GetComponent<Ninja> ();
		}
		// The left team is the bot's in 1P; the right team plays the player's own character.
		int index = side == TEAM_LEFT ? Profile.instance.opponentTeam : Profile.instance.getSelectedPlayerIndex ();
		team_name = UIManager.instance.transform.FindChild ("PlayerPanel").GetComponent<CustomPlayer> ().getUnlockName (index);
	}

	public void onStop(){
		foreach (Ninja player in players) {
			player.onStop ();
		}
	}

	public void onResume(){
		foreach (Ninja player in players) {
			player.onResume ();
		}
	}

	public void onAuto(){
		foreach (Ninja player in players) {
			player.onAuto ();
		}
	}

	public void onClickBtn(){
		foreach (Ninja player in players) {
			player.jump ();
		}
	}

	public void onDestroy(){
		// The players belong to the scene; the team only stops them and lets go.
		onStop ();
		players = new Ninja[0];
	}
}

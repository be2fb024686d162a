/*
 * Trigger on each goal mouth: while playing, a ball entering it starts the fan waves, stops both
 * teams, shows the goal text, halves time speed and credits the opposing side.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Goal : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other) {
		if (GameManager.instance.gs_state != LORVOFENGameState.GS_PLAYING && GameManager.instance.gs_state != LORVOFENGameState.GS_OPTION) {
			return;
		}
		if (other.gameObject.CompareTag ("BALL_TAG")) {
			GameManager.instance.goalCnt++;
			GameObject[] fans = GameObject.FindGameObjectsWithTag ("FAN_TAG");
			foreach (GameObject fan in fans) {
				fan.SendMessage ("setupWave");
			}
			//play goal sound
			LORVOFENAudio.instance.goalSound ();
			//update game state 
			GameManager.instance.gs_state = LORVOFENGameState.GS_GOAL;
			GameManager.instance.onStop ();
			//show goal
			UIManager.instance.showGoal ();

			Time.timeScale = 0.5f;

			// Goal_1 credits team2 and Goal_2 credits team1; a goal object with any other name
			// scores nothing.
			if (name.Equals ("Goal_1")) {
				GameManager.instance.t2Score++;
			} else if(name.Equals("Goal_2")){
				GameManager.instance.t1Score++;
			}
		}
	}
}

/*
 * Crowd member that waves after a goal: Goal calls setupWave, which arms random timers, and Update
 * then moves from the pre-wait to the jump animation and back to stand as each timer expires.
 */
using UnityEngine;

public class Fan : MonoBehaviour {

	private enum STATE {
		ST_PRE = 1,  
		ST_JUMP = 2,  
		ST_STAND = 3
	};

	private STATE state = STATE.ST_STAND;
	private PLTCDown jumpTime = new PLTCDown(3f);
	private PLTCDown preTime = new PLTCDown (1.5f);
	public Animator animator;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		switch (state) {
		case STATE.ST_STAND:
			break;
		case STATE.ST_PRE:
			if (preTime.expire ()) {
				jump ();
			}
			break;
		case STATE.ST_JUMP:
			if (jumpTime.expire ()) {
				stand ();
			}
			break;
		}
	}

	public void jump(){
		animator.SetTrigger ("jump");
		state = STATE.ST_JUMP;
	}

	public void stand(){
		animator.SetTrigger ("stand");
		state = STATE.ST_STAND;
	}
	//called by Goal.cs; dont remove
	public void setupWave(){
		// Integer Random.Range excludes its upper bound, so the pre-delay is 0.50 to 1.24 s and
		// the jump lasts 1.00 to 2.99 s.
		preTime = new PLTCDown ((Random.Range(50, 125)/100f));
		jumpTime = new PLTCDown ((Random.Range(100, 300)/100f));
		state = STATE.ST_PRE;
	}
}

/*
 * Player body driven by one button: jump kicks the shoe and, when standing, pushes the body
 * upward. Ground contact (Pendulum sends onGround) or the stuck timer returns it to standing.
 * onStop and onResume gate all input, and in auto mode Update jumps on a timer.
 */
using UnityEngine;

public class Ninja : LORVOFENPlayer {

	public bool auto = false;
	public bool mutex = true;
	public bool canKick = true;
	public float speed = 1f;
	public float JUMP_VAL = 5000f;
	public float KICK_VAL = 2000f;
	public Rigidbody2D affectBody;
	public Rigidbody2D shoe;
	private PLTCDown limitShoot = new PLTCDown(1f);
	private PLTCDown kickTime = new PLTCDown (0.25f);
	private PLTCDown resolveStuck = new PLTCDown (7.5f);
	private PLTCDown resetGround = new PLTCDown (5.0f);
	
	// Use this for initialization
	void Start () {
		// Starts stopped, so input does nothing until GameManager calls onResume after the
		// countdown.
		ps_state = PlayerState.PS_STOP;
		limitShoot = new PLTCDown(speed);
	}
	
	// Update is called once per frame
	void Update () {

		//very  important 
		if(resolveStuck.expire() ){
			// Forces standing each time the 7.5 s timer expires, so a player that never touches
			// ground can jump again; a stopped player stays stopped.
			onGround ();
		}

		// The kick comes back after 0.25 s, even in mid-air.
		if (!canKick && kickTime.expire ()) {
			canKick = true;
		}
		//auto
		if (auto && limitShoot.expire () ) {
			jump ();
			return;
		}
	}

	public void onClickBtnCtr(){
	}


	public void onGround(){
		if (ps_state == PlayerState.PS_STOP) {
			return;
		}
		ps_state = PlayerState.PS_STAND;
		canKick = true;
	}

	public void onStop(){
		ps_state = PlayerState.PS_STOP;
	}

	public void onResume(){
		ps_state = PlayerState.PS_STAND;
	}

	public void jump(){
		if (GameManager.instance.gs_state != LORVOFENGameState.GS_PLAYING) {
			return;
		}
		if (ps_state == PlayerState.PS_STOP) {
			return;
		}
		kick ();
		// The kick fires on every press, but upward force applies only from PS_STAND, so there is
		// no second jump before landing.
		if (ps_state == PlayerState.PS_STAND) {
			affectBody.AddForce (affectBody.transform.up * JUMP_VAL);
			ps_state = PlayerState.PS_JUMP;
			if (mutex) {
				LORVOFENAudio.instance.jumpSound ();
			}
		} 
	}

	void kick(){
		if (ps_state == PlayerState.PS_STOP) {
			return;
		}
		if (!canKick) {
			return;
		}
		shoe.AddForce (shoe.transform.right * KICK_VAL);
		canKick = false;
	}


	public void onAuto(){
		auto = true;
		// Random.Range(0, 3) yields 0, 1 or 2, which picks a bot jump interval of 0.50, 0.65 or
		// 0.75 s.
		int next = Random.Range (0, 3);
		if (next == 0) {
			speed = 0.50f;
		} else if(next == 1){
			speed = 0.65f;
		} else {
			speed = 0.75f;
		}
		limitShoot = new PLTCDown(speed);
	}
}

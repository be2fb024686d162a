using UnityEngine;

/// <summary>
/// Countdown run down by Time.deltaTime on each expire(); once the time runs out it starts over.
/// </summary>
public class PLTCDown {

	private float time;
	private float left;

	public PLTCDown(float seconds){
		time = seconds;
		left = seconds;
	}

	public bool expire(){
		left -= Time.deltaTime;
		if (left <= 0) {
			left = time;
			return true;
		}
		return false;
	}

	public int roundInt(){
		return Mathf.RoundToInt (left);
	}
}

using UnityEngine;

/// <summary>
/// Only x is copied, so the camera keeps its height and depth.
/// </summary>
public class Follower : MonoBehaviour {

	public GameObject target;
	public string targetName = "BALL_TAG";
	public float speed;
	public bool follow;
	// Use this for initialization
	void Start () {
		// Falls back to a tag lookup; follow stays off until onFollow is called.
		if (target == null) {
			target = GameObject.FindGameObjectWithTag (targetName);	
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (!follow) {
			return;
		}

		//only follow x, this is used for main camera
		Vector3 pos = transform.position;
		pos.x = target.transform.position.x;
		// MoveTowards caps each step at speed times deltaTime, so the camera eases toward the
		// target rather than jumping to it.
		transform.position = Vector3.MoveTowards (transform.position, pos, speed * Time.deltaTime);
	}

	public void onFollow(){
		follow = true;
	}
}

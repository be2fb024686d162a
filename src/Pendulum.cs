using UnityEngine;

public class Pendulum : MonoBehaviour {


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "PENDULUM_STICK_TAG") {
			// Contact with the stick tells the parent player it has landed.
			transform.parent.gameObject.SendMessage ("onGround");
		}
	}
}

using UnityEngine;

public class Ball : MonoBehaviour {

	public Vector2 v2;
	public Sprite[] sprites;
	private Rigidbody2D rigidBody;

	// Use this for initialization
	void Start () {
		rigidBody = GetComponent<Rigidbody2D> ();
		// A random skin is picked each time the ball starts, so sprites must not be empty.
		int next = Random.Range (0, sprites.Length);
		gameObject.GetComponentInChildren<SpriteRenderer> ().sprite = sprites[next];
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void kick(){
		// v2 is a fixed world-space force set in the inspector.
		rigidBody.AddForce (v2);
	}
}

using UnityEngine;

public class Rotator : MonoBehaviour {


	public float speed = 10f;
	private float dz;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Reverses direction once past ±100 degrees; the angle overshoots by one frame's step
		// before it turns back.
		if (dz > 100 || dz < -100) {
			speed = speed * (-1);
		}
		dz += Time.deltaTime * speed;
		transform.localRotation = Quaternion.Euler (new Vector3(0, 0, dz));
	}
}

/*
 * Slides its object right by 0.04 per frame until it reaches x = 0, then snaps it to the origin,
 * clears GameManager.hideButttons and removes this component. An object that starts at the origin
 * drops the component at Start.
 */
using UnityEngine;

public class cmnIN : MonoBehaviour {

	private float motionSpeed = 0.04f;

	void Start () {

		if (gameObject.transform.position == new Vector3 (0, 0, 0)) {
			Destroy(this);
		}
	
	}

	void Update () {

		if (gameObject.transform.position.x < 0.0f) {
			// The step is per frame, not per second: from x = -0.4 the object arrives after about
			// 10 frames.
			gameObject.transform.position += new Vector3 (motionSpeed, 0, 0);
		} else {
			gameObject.transform.position = new Vector2 (0, 0);
			GameManager.hideButttons = false;
			Destroy (this);
		}
	}
}

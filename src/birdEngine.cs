/*
 * Moves a bird in from x = 5 at a random height between -0.1 and 1.5, leftward at moveSpeed units
 * per second. Its warning object shows until it passes x = 0.7, and the bird deactivates itself
 * past x = -1.
 */
using UnityEngine;

public class birdEngine : MonoBehaviour {

	public float moveSpeed;

	public GameObject warning;

	void Start () {

		gameObject.transform.position = new Vector3 (5, Random.Range (-0.1f, 1.5f), 0);

	}

	void Update () {

		gameObject.transform.position -= new Vector3 (moveSpeed * Time.deltaTime, 0, 0);

	}

	void FixedUpdate () {
		if (gameObject.transform.position.x < (-1.0f)) {
			gameObject.SetActive(false);
		}

		if(gameObject.transform.position.x < 0.7f) {
			warning.SetActive(false);
		} else {
			warning.SetActive(true);
		}
	}

}

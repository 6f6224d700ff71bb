/*
 * Gives a spike a random facing, start angle and spin speed, then spins it about Z each frame;
 * some spikes are hidden at Start.
 */
using UnityEngine;

public class SPIKErOTATE : MonoBehaviour {

	private float randomZ;
	private float randomElse;
	private float rotSpeed;

	public float randomDestroy;

	void Start () {

		// The int overload excludes the maximum, so randomZ is 1 or 2 and 1 mirrors the spike on
		// Y.
		randomZ = Random.Range (1, 3);
		randomElse = Random.Range (13, 17375);

		if (randomZ == 1.0) {
			gameObject.transform.eulerAngles = new Vector3 (0, 180, randomElse);
		} else {
			gameObject.transform.eulerAngles = new Vector3 (0, 0, randomElse);
		}

		rotSpeed = Random.Range (50, 10000);

		randomDestroy = Random.Range (1, 100);

		// Draws of 31 to 59 deactivate the object, 29 of the 99 possible values.
		if (randomDestroy > 30.0f && randomDestroy < 60.0f) {
			gameObject.SetActive(false);
		}

	}

	void Update () {
		randomElse += rotSpeed * Time.deltaTime;

		if (randomZ == 1.0) {
			gameObject.transform.eulerAngles = new Vector3 (0, 180, randomElse);
		} else {
			gameObject.transform.eulerAngles = new Vector3 (0, 0, randomElse);
		}

		// Destroys only this component, after 1 or 2 seconds, which stops the spin and leaves the
		// spike at its last angle.
		Destroy (this, Random.Range (1, 3));
		
	}
}

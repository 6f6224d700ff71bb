/*
 * Destroys its object after TimeToFall seconds, and a clone named "hit(Clone)" also sets
 * GameManager.dieAudio as it goes.
 */
using UnityEngine;

public class audioContollFall : MonoBehaviour {

	public float TimeToFall = 0.0f;

	void Update () {

		if (TimeToFall > 0.0f) {
			TimeToFall -= 1.0f * Time.deltaTime;
		} else {
			Destroy(gameObject);

			// Destroy takes effect at the end of the frame, so the object's name can still be read
			// here.
			if(gameObject.name == "hit(Clone)") {
				GameManager.dieAudio = true;
			}
		}
	}
}

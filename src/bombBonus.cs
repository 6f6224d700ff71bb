/*
 * A spinning pickup that drifts with the track. Touching the Player counts and saves a leaf, shows
 * its effect object, removes the pickup and sets GameManager.alternativeDestroyer with a timer of
 * 1.5.
 */
using UnityEngine;

public class bombBonus : MonoBehaviour {

	public GameObject blumObj;

	void Start(){
		gameObject.transform.position += new Vector3 (Random.Range(-0.2012f,0.2014f),Random.Range(-0.2f, 0.5f), 0f);
		transform.rotation = Quaternion.Euler(0f, 0f,Random.Range(0, 360));
	}
	void Update() {
		if (GameManager.trackBonus) {
			gameObject.transform.position += new Vector3 (GameManager.trackingSpeed, 0f, 0f);
		}
	}
	void FixedUpdate () {
		transform.Rotate(0, 0, 3);
	}
	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			GameManager.leafsCollected++;
			PlayerPrefs.SetFloat("leafsCollected",GameManager.leafsCollected);
			blumObj.SetActive(true);
			Destroy (gameObject);
			// These lines still run after Destroy, because the object is only removed at the end
			// of the frame.
			GameManager.alternativeDestroyer = true;
			GameManager.alternativeDestroyerTimer = 1.5f;
		}
	}
}

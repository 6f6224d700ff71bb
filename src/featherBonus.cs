/*
 * A spinning pickup that drifts with the track. Touching the Player counts and saves a light, sets
 * GameManager.slowMotion to 8, shows its effect object and removes itself.
 */
using UnityEngine;

public class featherBonus : MonoBehaviour {

	public GameObject blumObj;

	void Start(){
		gameObject.transform.position += new Vector3 (Random.Range(-0.2012f,0.2014f),Random.Range(-0.2f, 0.5f), 0f);
		// Gives a random tilt in whole degrees from 0 to 359, because the int overload excludes
		// 360.
		transform.rotation = Quaternion.Euler(0f, 0f,Random.Range(0, 360));
	}
	void FixedUpdate () {
		transform.Rotate(0, 0, 3);
	}
	void Update() {
		if (GameManager.trackBonus) {
			gameObject.transform.position += new Vector3 (GameManager.trackingSpeed, 0f, 0f);
		}
	}
	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			GameManager.lightsCollected++;
			GameManager.slowMotion=8;
			PlayerPrefs.SetFloat("lightsCollected",GameManager.lightsCollected);
			blumObj.SetActive(true);
			Destroy (gameObject);
		}
	}
}

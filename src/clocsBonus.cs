/*
 * A spinning pickup that drifts with the track. Touching the Player counts and saves a record,
 * extends GameManager.gamingTimer, and shows MONEY once 100 records are reached.
 */
using UnityEngine;

public class clocsBonus : MonoBehaviour {

	public GameObject blumObj;
	public GameObject MONEY;
	private int randomTime;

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
			GameManager.recordsCollected++;
			randomTime = Random.Range (8,20);
			// Integer division by a roll of 8 to 19: a screen 1280 pixels wide and a roll of 10
			// add 128.
			GameManager.gamingTimer += Screen.width / randomTime;
			PlayerPrefs.SetFloat("recordsCollected",GameManager.recordsCollected);
			if (GameManager.recordsCollected >= 100) {
				MONEY.SetActive (true);
			}
			blumObj.SetActive(true);
			Destroy (gameObject);
		}
	}
}

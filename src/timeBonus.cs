/*
 * A non-spinning pickup that drifts with the track. Touching the Player counts and saves a coin,
 * sets GameManager.fastMotion to 8, shows its effect object, removes itself and sets
 * alternativeDestroyer without setting its timer.
 */
using UnityEngine;

public class timeBonus : MonoBehaviour {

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
	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			GameManager.coinsCollected++;
			GameManager.fastMotion = 8;
			PlayerPrefs.SetFloat("coinsCollected",GameManager.coinsCollected);
			blumObj.SetActive(true);
			Destroy (gameObject);
			GameManager.alternativeDestroyer = true;
		}
	}
}

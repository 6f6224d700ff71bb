/*
 * A pickup that drifts with the track. When the Player touches it, it adds a random 5 to 24 coins,
 * counts a crystal, saves both totals to PlayerPrefs, shows its effect objects and removes itself.
 */
using UnityEngine;

public class bellBonus : MonoBehaviour {

	public GameObject blumObj;
	public GameObject MONEY;
	private bool setPrise;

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
			GameManager.crystallCollected++;
			GameManager.setBellCoins = Random.Range (5,25);
			MONEY.SetActive (true);
			// Makes sure the coins are added at most once per instance.
			if (!setPrise) {
				GameManager.ponyCoins += GameManager.setBellCoins;
				PlayerPrefs.SetFloat("ponyCoins",GameManager.ponyCoins);
				setPrise = true;
			}
			PlayerPrefs.SetFloat("crystallCollected",GameManager.crystallCollected);
			blumObj.SetActive(true);
			Destroy (gameObject);
		}
	}
}

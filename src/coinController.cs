/*
 * A coin that appears with a small random offset and, while coin tracking is on, drifts by
 * GameManager.trackingSpeed per frame during its first half second. On contact with the Player it
 * pays out coins, raises the coin sound flag, activates blumObj and destroys itself.
 */
using UnityEngine;

public class coinController : MonoBehaviour {

	public GameObject blumObj;
	private float timeToMove = 0.5f;

	void Start () {

		gameObject.transform.position += new Vector3(Random.Range(-0.4512f, 0.4514f), Random.Range(-0.501f, 0.999901f), 0);

	}

	void Update () {

		// Tracking applies only in the first 0.5 s; after that this script no longer moves the
		// coin.
		if (timeToMove > 0.0f) {

			timeToMove -= 1.0f * Time.deltaTime;

			if(GameManager.trackCoin) {
				gameObject.transform.position += new Vector3(GameManager.trackingSpeed, 0, 0);
			}

		}

	}

	void OnTriggerEnter2D(Collider2D col) {

		if (col.gameObject.tag == "Player") {

			// The double-coin bonus doubles the GameManager.updateCoins added per pickup.
			if(GameManager.coinsX2) {
				// With updateCoins at 3, one pickup adds 6 under the bonus and 3 otherwise.
				GameManager.ponyCoins += (GameManager.updateCoins*2);
			} else {
				GameManager.ponyCoins += GameManager.updateCoins;
			}

			GameManager.coinAudio = true;
			//sound-------------
			blumObj.SetActive(true);
			Destroy(gameObject);
		}

	}

}

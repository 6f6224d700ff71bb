/*
 * Spawns one of three bonus pickups at random intervals once the game has started, and mirrors
 * GameManager's three bonus flags onto their UI icons on every physics step. The countdown and
 * GameManager.spawnBonus work as a handshake: the timer raises the flag, and the spawn block
 * consumes it and draws a new delay.
 */
using UnityEngine;

public class bonusSpawner : MonoBehaviour {

	public GameObject lbUI;
	public GameObject sbUI;
	public GameObject cbUI;

	public float timeToAction;

	public GameObject coinsBonus;
	public GameObject scoreBonus;
	public GameObject lifesBonus;

	private float randomBonus;

	void Start () {

		// Delay before the first bonus, 8.6 to 68.8 seconds.
		timeToAction = Random.Range (8.6f, 68.8f);

	}

	void FixedUpdate () {

		// While GameManager.spawnBonus is set the countdown pauses. Any script that sets it also triggers a
		// spawn below.
		if (!GameManager.spawnBonus && GameController.GameStarted) {
			if (timeToAction > 0.0f) {
				// Inside FixedUpdate, Time.deltaTime returns the fixed step, so this counts
				// seconds.
				timeToAction -= 1.0f * Time.deltaTime;
			} else {
				GameManager.spawnBonus = true;
			}
		}

		if (GameManager.spawnBonus) {

			// Each unit-wide band picks one pickup: 0.5 gives coins, 1.7 gives score and 2.9 gives
			// an extra life.
			randomBonus = Random.Range (0.1f, 3.1f);

			if(randomBonus >= 0.1f && randomBonus < 1.1f) {
				Vector3 instantiatePosition = new Vector3(4.0f, Random.Range(-0.6f, 1.1f), 0);
				// The spawner itself moves to the spawn point at x = 4, and the copy is made there
				// with the spawner's rotation.
				this.gameObject.transform.position = instantiatePosition;
				GameObject.Instantiate(this.coinsBonus, instantiatePosition, this.gameObject.transform.rotation);
			}

			if(randomBonus >= 1.1f && randomBonus < 2.1f) {
				Vector3 instantiatePosition = new Vector3(4.0f, Random.Range(-0.6f, 1.1f), 0);
				this.gameObject.transform.position = instantiatePosition;
				GameObject.Instantiate(this.scoreBonus, instantiatePosition, this.gameObject.transform.rotation);
			}

			if(randomBonus >= 2.1f && randomBonus <= 3.1f) {
				Vector3 instantiatePosition = new Vector3(4.0f, Random.Range(-0.6f, 1.1f), 0);
				this.gameObject.transform.position = instantiatePosition;
				GameObject.Instantiate(this.lifesBonus, instantiatePosition, this.gameObject.transform.rotation);
			}

			timeToAction = Random.Range (8.6f, 68.8f);
			GameManager.spawnBonus = false;
		}

		if (GameManager.coinsX2) {
			cbUI.SetActive (true);
		} else {
			cbUI.SetActive(false);
		}

		if (GameManager.scoreX2) {
			sbUI.SetActive (true);
		} else {
			sbUI.SetActive (false);
		}

		if (GameManager.lifePl1) {
			lbUI.SetActive (true);
		} else {
			lbUI.SetActive(false);
		}
	}
}

using UnityEngine;

public class coinsBonus : MonoBehaviour {

	public float moveSpeed = 0.65f;
	private float timeTodie = 10.0f;

	void Start () {
		// Scatters up to ±0.8 horizontally around the spawn point.
		gameObject.transform.position += new Vector3 (Random.Range (-0.8012f, 0.8014f), Random.Range (-0.501f, 0.999901f), 0);
	}

	void OnTriggerEnter2D(Collider2D col) {

		if (col.gameObject.tag == "Player") {
			GameManager.coinsX2 = true;
			Destroy (gameObject);
		}

	}

	/// <summary>
	/// Despawns after 10 s in any case. Drift stops on GameManager.ponyDie, but tracking does not.
	/// </summary>
	void Update () {

		if (!GameManager.ponyDie) {
			gameObject.transform.position -= new Vector3(moveSpeed * Time.deltaTime, 0, 0);
		}

		//track---------------
		if (GameManager.trackBonus) {
			gameObject.transform.position += new Vector3(GameManager.trackingSpeed, 0, 0);
		}

		if (timeTodie > 0.0f) {
			timeTodie -= 1.0f * Time.deltaTime;
		} else {
			Destroy(gameObject);
		}

	}
}

/// <summary>
/// Score x2 pickup: moves and expires as coinsBonus does, and sets GameManager.scoreX2 instead.
/// </summary>
public class scoresBonus : coinsBonus {

	void OnTriggerEnter2D(Collider2D col) {

		if (col.gameObject.tag == "Player") {
			GameManager.scoreX2 = true;
			Destroy (gameObject);
		}

	}
}

/// <summary>
/// Extra life pickup: moves and expires as coinsBonus does, and sets GameManager.lifePl1 instead.
/// </summary>
public class lifeBonus : coinsBonus {

	void OnTriggerEnter2D(Collider2D col) {

		if (col.gameObject.tag == "Player") {
			GameManager.lifePl1 = true;
			Destroy (gameObject);
		}

	}
}

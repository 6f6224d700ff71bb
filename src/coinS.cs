using UnityEngine;

public class coinS : MonoBehaviour {

	void Start () {}

	void Update () {

		// Moves 0.005 per frame and stops once GameManager.ponyDie is set. Each pickup adds one coin.
		if (!GameManager.ponyDie) {
			gameObject.transform.position -= new Vector3 (0.005f, 0, 0);
		}
	}

	void OnTriggerEnter2D(Collider2D myCollider) {

		if (myCollider.gameObject.tag == "Player") {
			GameManager.ponyCoins++;
			Destroy (gameObject);
		}
	}

}

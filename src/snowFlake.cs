using UnityEngine;

/// <summary>
/// Snowflake pickup: the player catching it adds one to GameManager.snowFlakes and saves the count.
/// </summary>
public class snowFlake : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col) {

		if (col.gameObject.tag == "Player") {
			GameManager.snowFlakes++;
			PlayerPrefs.SetFloat("snowFlakes", GameManager.snowFlakes);
			Destroy (gameObject);
		}

	}
}

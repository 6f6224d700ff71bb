using UnityEngine;

/// <summary>
/// Snowflake pickup: the player catching it adds one to dd.snowFlakes and saves the count.
/// </summary>
public class snowFlake : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col) {

		if (col.gameObject.tag == "Player") {
			dd.snowFlakes++;
			PlayerPrefs.SetFloat("snowFlakes", dd.snowFlakes);
			Destroy (gameObject);
		}

	}
}

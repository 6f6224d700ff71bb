using UnityEngine;

public class coinTracker : MonoBehaviour {

	/// <summary>
	/// Matches by exact object name. Each flag stays set until the same object leaves.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col) {

		if (col.gameObject.name == "gold") {
			dd.trackCoin = true;
		}

		if (col.gameObject.name == "bonusTracker") {
			dd.trackBonus = true;
		}
	}

	void OnTriggerExit2D(Collider2D col) {
		if (col.gameObject.name == "gold") {
			dd.trackCoin = false;
		}

		if (col.gameObject.name == "bonusTracker") {
			dd.trackBonus = false;
		}
	}


}

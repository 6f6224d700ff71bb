/*
 * Sets GameManager's coin and bonus tracking flags while an object named "gold" or "bonusTracker"
 * is inside this trigger.
 */
using UnityEngine;

public class coinTracker : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col) {

		if (col.gameObject.name == "gold") {
			GameManager.trackCoin = true;
		}

		if (col.gameObject.name == "bonusTracker") {
			GameManager.trackBonus = true;
		}
	}

	/// <summary>
	/// There is one shared flag per kind, so the exit of any one such object clears it, even if
	/// another is still inside.
	/// </summary>
	void OnTriggerExit2D(Collider2D col) {
		if (col.gameObject.name == "gold") {
			GameManager.trackCoin = false;
		}

		if (col.gameObject.name == "bonusTracker") {
			GameManager.trackBonus = false;
		}
	}


}

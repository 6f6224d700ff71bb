/*
 * Clicking this object reloads the current scene, which restarts the round.
 */
using UnityEngine;

public class RestartButton : MonoBehaviour {

	void OnMouseDown(){
		Application.LoadLevel (Application.loadedLevel);
	}
}

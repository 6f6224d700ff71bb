/*
 * Mirrors its object on Y and slides it right by 0.04 per frame to x = 1.8 when the menu slides or
 * the game starts. A menu slide ends by requesting a pony spawn, saving ponyNum under "ponyNum"
 * and destroying the object. A game start ends by loading the "load" scene.
 */
using UnityEngine;

public class cmnOUT : MonoBehaviour {

	void Start () {

		gameObject.transform.eulerAngles = new Vector3 (0, 180, 0);

	}

	void Update () {

		// The game start flag takes priority: while it is set, this branch is skipped and the
		// object is kept for the scene load.
		if (GameManager.menuSlideRight && !GameManager.gameStartInMenu) {

			if (gameObject.transform.position.x < 1.8f) {
				gameObject.transform.position += new Vector3 (0.04f, 0, 0);
			}

			if(gameObject.transform.position.x >= 1.8f) {
				GameManager.ponySpawnAction = true;
				GameManager.menuSlideRight = false;
				PlayerPrefs.SetFloat("ponyNum", GameManager.ponyNum);

				Destroy(gameObject);
			}

		}

		if (GameManager.gameStartInMenu) {
			if (gameObject.transform.position.x < 1.8f) {
				gameObject.transform.position += new Vector3 (0.04f, 0, 0);
			}
		}

		//load-----------------------------------
		if (GameManager.gameStartInMenu) {
			if(gameObject.transform.position.x >= 1.8f) {
				Application.LoadLevel("load");
			}
		}


	}

}

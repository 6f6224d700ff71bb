/*
 * Mirrors its object on Y, then moves it right by motionSpeed per frame to x = 1.8 when the menu
 * slides right or the game starts. At that point a menu slide requests a pony spawn, saves ponyNum
 * under "ponyNum" and destroys the object, while a game start loads the "load" scene.
 */
using UnityEngine;

public class mnOUT : MonoBehaviour {

	/// <summary>
	/// The step is per frame and not scaled by time: from x = 0, reaching 1.8 takes 45 frames.
	/// </summary>
	private float motionSpeed = 0.04f;

	void Start () {
		
		gameObject.transform.eulerAngles = new Vector3 (0, 180, 0);
		
	}
	
	void Update () {
		
		// The game start flag takes priority: while it is set, this branch is skipped and the
		// object is kept for the scene load.
		if (GameManager.menuSlideRight && !GameManager.gameStartInMenu) {
			
			if (gameObject.transform.position.x < 1.8f) {
				gameObject.transform.position += new Vector3 (motionSpeed, 0, 0);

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
				gameObject.transform.position += new Vector3 (motionSpeed, 0, 0);
				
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

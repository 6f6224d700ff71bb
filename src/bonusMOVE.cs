/*
 * Slides the object left at 0.65 units per second while the pony lives and removes it 30 seconds
 * later.
 */
using UnityEngine;

public class bonusMOVE : MonoBehaviour {

	private float Speed = 0.65f;

	void Start(){
		gameObject.transform.position = new Vector3 (Random.Range(1.5f,3.5f),0f,0f);
	}
	void Update () {
		if (!GameManager.ponyDie) {
			transform.Translate(-Speed * Time.deltaTime,0,0);
			Destroy(gameObject,30);
		}
	}
}

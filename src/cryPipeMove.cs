/*
 * Places its object at Start at a random height from -0.818 to about -0.009, keeping x and setting
 * z to 0.
 */
using UnityEngine;

public class cryPipeMove : MonoBehaviour {
	private float randomizer;
	
	void Start () {
		randomizer = Random.Range (-0.818f, -0.009152321f);
		gameObject.transform.position = new Vector3 (gameObject.transform.position.x, randomizer, 0);
	}
}

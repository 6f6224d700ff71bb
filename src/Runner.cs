/*
 * Holds three small scenery behaviours. bumMo slides objects with specific names left each frame.
 * bumdest places one named object on a coin at start and destroys its GameObject when a countdown
 * ends. pipeRot gives a pipe a random tilt, height offset and optional mirror flip once, at start.
 */
using System;
using GooglePlayGames;
using UnityEngine;
   
public class bumMo : MonoBehaviour {
	public float moveSpeed ;

	// Update is called once per frame
	void Update () {
		// The shift is a fixed amount per frame with no Time.deltaTime scaling. Objects with any
		// other name stay still.
		if (gameObject.name == "bumWc" || gameObject.name == "bum" || gameObject.name == "bumWcCoin") {
			gameObject.transform.position -= new Vector3 (moveSpeed, 0, 0);
		}
	}
}

public class bumdest : MonoBehaviour {
	public float timeToDie;
	public GameObject coin;

	void Start(){
		if (gameObject.name == "bumWcCoin") {
			gameObject.transform.position = (new Vector2 (coin.transform.position.x, coin.transform.position.y));
		}
	}

	// Update is called once per frame
	void Update () {
			
			if (timeToDie > 0) {
				// The countdown is in seconds, because it subtracts elapsed frame time.
				timeToDie -= 1 * Time.deltaTime;
			} else {
					Destroy (transform.gameObject);
			}
		}
	}




public class pipeRot : MonoBehaviour {

	private float objRotZ;
	private float randomRot;

	void Start () {
		// The tilt is -10 to 10 degrees and is added to the existing rotation. The height offset,
		// from -0.55 to about 0.92, is also added.
		objRotZ = UnityEngine.Random.Range (-10f,10f);
			gameObject.transform.eulerAngles += new Vector3 (0,0,objRotZ);
			gameObject.transform.position += new Vector3 (0, UnityEngine.Random.Range (-0.55001f, 0.92001f), 0);
		if (gameObject.name != "Pipe_Down4") {
			// Integer Range excludes its maximum, so this returns 1 or 2 and mirrors about half
			// the pipes around Y. Pipe_Down4 keeps its own Y rotation.
			randomRot = UnityEngine.Random.Range (1, 3);
			if (randomRot == 1) {
				gameObject.transform.eulerAngles = new Vector3 (0, 180, gameObject.transform.eulerAngles.z);
			} else {
				gameObject.transform.eulerAngles = new Vector3 (0, 0, gameObject.transform.eulerAngles.z);
			}
		}
	}

	// Update is called once per frame
	void Update () {
	}
}

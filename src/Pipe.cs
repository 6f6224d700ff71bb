/*
 * Drives one scrolling obstacle column: at Start it shows one of six clouds at random and parks
 * the bum object on it, then each frame it slides left and reacts to GameManager's shared flags
 * and timers. Pony death, or any of the alternative, fast-motion or clear-all timers, swaps the
 * clouds for bum. A clear-all request also costs one stored life and runs a countdown that
 * switches colliders off and then destroys the column.
 */
using UnityEngine;

public class Pipe : MonoBehaviour {
	
	public GameObject could1;
	public GameObject could2;
	public GameObject could3;
	public GameObject could4;
	public GameObject could5;
	public GameObject could6;

	public GameObject bum;

	/// <summary>
	/// Random pick in 0.1 to 6.1 that selects the cloud. Each unit-wide band maps to one cloud, so
	/// 2.5 shows could3 and 6.1 still falls in the last band.
	/// </summary>
	private float goNum;
	
	/// <summary>
	/// Leftward speed in world units per second, made frame-rate independent by Time.deltaTime.
	/// </summary>
	private float Speed = 0.6753566f;
	
	void Start () {
		goNum = Random.Range (0.1f, 6.1f);

		if (goNum >= 0.1f && goNum < 1.1f) {
			could1.SetActive(true);
			bum.transform.position = could1.transform.position;
		}

		if (goNum >= 1.1f && goNum < 2.1f) {
			could2.SetActive(true);
			bum.transform.position = could2.transform.position;
		}

		if (goNum >= 2.1f && goNum < 3.1) {
			could3.SetActive(true);
			bum.transform.position = could3.transform.position;
		}
		if (goNum >= 3.1f && goNum < 4.1) {
			could4.SetActive(true);
			bum.transform.position = could4.transform.position;
		}

		if (goNum >= 4.1f && goNum < 5.1) {
			could5.SetActive(true);
			bum.transform.position = could5.transform.position;
		}

		if (goNum >= 5.1f && goNum <= 6.1) {
			could6.SetActive(true);
			bum.transform.position = could6.transform.position;
		}
	}

	void Update () {
		// Disabling stops later Update calls, but the rest of this frame's Update still runs.
		if (GameController.GameOver)
			enabled = false;
		
		transform.Translate (-Speed * Time.deltaTime, 0, 0);
		
		if (transform.position.x < -2.0f) 
			Destroy (gameObject);

		if (GameManager.ponyDie) {
			could1.SetActive(false);
			could2.SetActive(false);
			could3.SetActive(false);
			could4.SetActive(false);
			could5.SetActive(false);
			could6.SetActive(false);
			bum.SetActive(true);
		}

		//destroy clouds & attack
		if (GameManager.destroyAllCoulds) {
			// Starts a 2-second countdown, which GameManager counts down. While it runs every column's clouds
			// burst and its colliders stay off, and when it ends every such column is destroyed.
			GameManager.timeToDestroyAllClouds = 2.0f;
			bum.SetActive (true);

			// bum moves here only when goNum equals a whole number exactly; otherwise it stays on
			// the cloud where Start placed it.
			if(goNum == 1.0f) {
				bum.transform.position = could1.transform.position;
			}

			if(goNum == 2.0f) {
				bum.transform.position = could2.transform.position;
			}

			if(goNum == 3.0f) {
				bum.transform.position = could3.transform.position;
			}

			if(goNum == 4.0f) {
				bum.transform.position = could4.transform.position;
			}

			if(goNum == 5.0f) {
				bum.transform.position = could5.transform.position;
			}

			if(goNum == 6.0f) {
				bum.transform.position = could6.transform.position;
			}

			could1.SetActive(false);
			could2.SetActive(false);
			could3.SetActive(false);
			could4.SetActive(false);
			could5.SetActive(false);
			could6.SetActive(false);

			// Once the flag is cleared here, pipes updated later in the same frame see it false,
			// so one request costs one life, saved under the "updateLife" key.
			GameManager.destroyAllCoulds = true;
			GameManager.updateLife--;
			PlayerPrefs.SetInt ("updateLife", GameManager.updateLife);
			GameManager.destroyAllCoulds = false;

		}

		// For the whole countdown, the collider on this object and on every cloud stays disabled,
		// and the column is destroyed when the countdown ends.
		if (GameManager.timeToDestroyAllClouds > 0.0f) {
			Destroy (gameObject, GameManager.timeToDestroyAllClouds);
			collider.enabled = false;
			could1.collider.enabled = false;
			could2.collider.enabled = false;
			could3.collider.enabled = false;
			could4.collider.enabled = false;
			could5.collider.enabled = false;
			could6.collider.enabled = false;
		}

		// Once GameManager's countdown drops below zero, any column still alive is removed at
		// once. The timer is reset to 0, so neither countdown branch fires again.
		if (GameManager.timeToDestroyAllClouds < 0.0f) {
			Destroy(gameObject);
			GameManager.timeToDestroyAllClouds = 0.0f;
		}


		//activation of caums in alternative mode-------------------------

		if (GameManager.alternativeDestroyerTimer > 0.0f || GameManager.fastMotion > 0.0f || GameManager.timeToDestroyAllClouds > 0.0f) {
			// While any of the three timers is positive, this runs every frame, keeping the clouds
			// hidden and bum shown.
			could1.SetActive(false);
			could2.SetActive(false);
			could3.SetActive(false);
			could4.SetActive(false);
			could5.SetActive(false);
			could6.SetActive(false);
			bum.SetActive(true);
		}


	}
	
	void FixedUpdate () {

	}
}

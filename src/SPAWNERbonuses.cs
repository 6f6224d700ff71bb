/*
 * Spawns pickup prefabs at x = 4, with y random from -0.6 to 1.1, on two independent countdowns
 * that start only after the first Fire1 press. One timer drops clocsBonus every 5 to 10 seconds.
 * The other timer, every 15 to 30 seconds, picks one of four prefabs from a random number. Before
 * each spawn the spawner moves itself to the point and gives the copy its own rotation.
 */
using UnityEngine;

public class SPAWNERbonuses : MonoBehaviour {

	private float timeClocsBonus;
	private float timeOtherBonus;
	private float bonusNum;
	public GameObject clocsBonus;
	public GameObject paperBonus;
	public GameObject featherBonus;
	public GameObject bellBonus;
	public GameObject bombBonus;

	/// <summary>
	/// Becomes true on the first Fire1 press, and only Start sets it false, so spawning keeps
	/// running after that.
	/// </summary>
	private bool gameStarts;

	void Start () {
		timeClocsBonus = Random.Range (5f,10f);
		timeOtherBonus = Random.Range (15f,30f);
		gameStarts = false;
	}
	void Update () {
		if (Input.GetButtonDown ("Fire1")) {
			if (!gameStarts) {
				gameStarts = true;
			}
		}
		if (gameStarts) {
			if (timeClocsBonus > 0) {
				timeClocsBonus -= 1 * Time.deltaTime;
			} else {
				timeClocsBonus = Random.Range (5f,10f);
				Vector3 spawnPosition = new Vector3 (4f, Random.Range (-0.6f, 1.1f), 0f);
				transform.position = spawnPosition;
				Instantiate (clocsBonus, spawnPosition, transform.rotation);
			}
			if (timeOtherBonus > 0) {
				timeOtherBonus -= 1 * Time.deltaTime;
			} else {
				// Bands one unit wide choose the prefab: for example, 2.5 falls in (2.1, 3.1] and
				// spawns bellBonus.
				bonusNum = Random.Range (0.1f, 4.1f);
				if (bonusNum > 0.1f && bonusNum <= 1.1f) {
					Vector3 spawnPosition = new Vector3 (4f, Random.Range (-0.6f, 1.1f), 0f);
					transform.position = spawnPosition;
					Instantiate (paperBonus, spawnPosition, transform.rotation);
				}
				if (bonusNum > 1.1f && bonusNum <= 2.1f) {
					Vector3 spawnPosition = new Vector3 (4f, Random.Range (-0.6f, 1.1f), 0f);
					transform.position = spawnPosition;
					Instantiate (featherBonus, spawnPosition, transform.rotation);
				}
				if (bonusNum > 2.1f && bonusNum <= 3.1f) {
					Vector3 spawnPosition = new Vector3 (4f, Random.Range (-0.6f, 1.1f), 0f);
					transform.position = spawnPosition;
					Instantiate (bellBonus, spawnPosition, transform.rotation);
				}
				if (bonusNum > 3.1f && bonusNum <= 4.1f) {
					Vector3 spawnPosition = new Vector3 (4f, Random.Range (-0.6f, 1.1f), 0f);
					transform.position = spawnPosition;
					Instantiate (bombBonus, spawnPosition, transform.rotation);
				}
				timeOtherBonus = Random.Range (15f, 30f);
			}
		}
	}
}

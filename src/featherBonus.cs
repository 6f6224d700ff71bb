using UnityEngine;

/// <summary>
/// Feather pickup: sets slowMotion to 8 and counts toward lightsCollected.
/// </summary>
public class featherBonus : MonoBehaviour {

	public GameObject blumObj;

	void Start(){
		gameObject.transform.position += new Vector3 (Random.Range(-0.2012f,0.2014f),Random.Range(-0.2f, 0.5f), 0f);
		transform.rotation = Quaternion.Euler(0f, 0f,Random.Range(0, 360));
	}
	void FixedUpdate () {
		transform.Rotate(0, 0, 3);
	}
	void Update() {
		if (dd.trackBonus) {
			gameObject.transform.position += new Vector3 (dd.trackingSpeed, 0f, 0f);
		}
	}
	void OnTriggerEnter2D(Collider2D col) {
		if (col.gameObject.tag == "Player") {
			dd.lightsCollected++;
			// Assigns rather than adds, so a second feather restarts the effect instead of
			// stacking.
			dd.slowMotion=8;
			PlayerPrefs.SetFloat("lightsCollected",dd.lightsCollected);
			blumObj.SetActive(true);
			Destroy (gameObject);
		}
	}
}

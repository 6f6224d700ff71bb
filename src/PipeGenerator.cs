/*
 * Spawns a PipePrefab copy at (2.5, 0, 0) every RespawnTime seconds, the first after one
 * RespawnTime delay, from StartGenerator until StopGenerator.
 */
using UnityEngine;

public class PipeGenerator : MonoBehaviour {

	public GameObject PipePrefab;
	public float RespawnTime = 1.0f;
	public float Spread = 1.0f;

	public void StartGenerator () {
        // Reseeding Unity's shared Random with a fixed value makes every random draw after each
        // start follow the same sequence.
        Random.seed = 156;
		InvokeRepeating ("GeneratePipe", RespawnTime, RespawnTime);
	}
	
	public void StopGenerator () {
		CancelInvoke ("GeneratePipe");
	}
	
	private void GeneratePipe () {
		float pos = 0.0f;
		Instantiate (PipePrefab, new Vector3 (2.5f, pos, 0.0f), Quaternion.identity);	
	}
}

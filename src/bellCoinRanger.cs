/*
 * Each physics step writes the last bell coin roll into this TextMesh, such as "+12$", with a
 * minus sign for "+50$could".
 */
using UnityEngine;

public class bellCoinRanger : MonoBehaviour {

	void FixedUpdate () {
		TextMesh textMesh = (TextMesh)gameObject.GetComponent( typeof(TextMesh) );
		if (gameObject.name == "+50$could") {
			textMesh.text = "-" + GameManager.setBellCoins + "$";
		} else {
			textMesh.text = "+" + GameManager.setBellCoins + "$";
		}
	}
}

/*
 * Keeps the main menu's snowflake panel in step with GameManager on each physics step. While the
 * menu window flag is set, it shows the panel, writes the collected count out of 35 and writes a
 * status line in the selected language. Otherwise it hides the panel.
 */
using UnityEngine;

public class MainMenuBGcontroller : MonoBehaviour {

	public GameObject menuWinterActive;
	public GameObject summerBG;
	public GameObject winterBG;

	public GameObject snowfText;
	public GameObject numOfSnowflake;

	void Update () {}

	void FixedUpdate () {

		if(GameManager.menuWindowActive) {
			// Under 35 snowflakes the status asks for more, and at 35 or above it reads as ready.
			// Both branches write the counter the same way.
			if(GameManager.snowFlakes < 35.0f) { 
				menuWinterActive.SetActive(true);
				TextMesh tm = (TextMesh) numOfSnowflake.GetComponent(typeof(TextMesh));

				// The leading space pads one-digit counts to the width of two-digit ones: 7 gives
				// " 7/35" and 12 gives "12/35".
				if(GameManager.snowFlakes < 10.0f) {
					tm.text = " " + GameManager.snowFlakes + "/35"; 
				} else {
					tm.text = "" + GameManager.snowFlakes + "/35";
				}

				TextMesh tmmm = (TextMesh) snowfText.GetComponent(typeof(TextMesh));

				// The language flags are tested one after another, not as else-if. If several are
				// set the last one tested wins, and if none is set the text keeps its previous
				// value.
				if (GameManager.RussianLanguage) {
					tmmm.text = "Нужно больше снежинок!";
				}
				
				if(GameManager.EnglishLanguage) {
					tmmm.text = "Need more snowflakes!";
				}
				
				if(GameManager.FrenchLanguage) {
					tmmm.text = "Besoin de plus flocons!";
				}

				if(GameManager.TurkishLanguage) {
					tmmm.text =  "Küçük kar taneleri!";
				}

				if(GameManager.CzechLanguage) {
					tmmm.text = "Malé sněhové vločky!";
				}

				if(GameManager.RomanianLanguage) {
					tmmm.text = "Fulgi de zăpadă mic!";
				}

				if(GameManager.UkrainianLanguage) {
					tmmm.text = "Потрібно більше сніжинок!";
				}

			} else {
				menuWinterActive.SetActive(true);

				TextMesh tm = (TextMesh) numOfSnowflake.GetComponent(typeof(TextMesh));
				if(GameManager.snowFlakes < 10.0f) {
					tm.text = " " + GameManager.snowFlakes + "/35"; 
				} else {
					tm.text = "" + GameManager.snowFlakes + "/35";
				}


				TextMesh tmm = (TextMesh) snowfText.GetComponent(typeof(TextMesh));

				if (GameManager.RussianLanguage) {
					tmm.text = "Готово!";
				}
				
				if(GameManager.EnglishLanguage) {
					tmm.text = "Ready!";
				}
				
				if(GameManager.FrenchLanguage) {
					tmm.text = "Prêt!";
				}
				
				if(GameManager.TurkishLanguage) {
					tmm.text = "Hazır!";
				}
				
				if(GameManager.CzechLanguage) {
					tmm.text = "Připravený!";
				}
				
				if(GameManager.RomanianLanguage) {
					tmm.text = "Gata!";
				}
				
				if(GameManager.UkrainianLanguage) {
					tmm.text = "Готово!";
				}
			}

		} else {
			menuWinterActive.SetActive(false);
		}

	}

}

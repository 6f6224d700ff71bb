using UnityEngine;

public class MainMenuBGcontroller : MonoBehaviour {

	public GameObject menuWinterActive;
	public GameObject summerBG;
	public GameObject winterBG;

	public GameObject snowfText;
	public GameObject numOfSnowflake;

	void Update () {}

	/// <summary>
	/// Runs every physics step. It rewrites the counter and caption only while the menu window is
	/// open.
	/// </summary>
	void FixedUpdate () {

		if(dd.menuWindowActive) {
			// 35 is the snowflake goal. Below it the caption asks for more, and at or above it the
			// caption says ready.
			if(dd.snowFlakes < 35.0f) { 
				menuWinterActive.SetActive(true);
				TextMesh tm = (TextMesh) numOfSnowflake.GetComponent(typeof(TextMesh));

				// One-digit counts get a leading space so they line up with two-digit ones, as in
				// " 7/35" against "12/35".
				if(dd.snowFlakes < 10.0f) {
					tm.text = " " + dd.snowFlakes + "/35"; 
				} else {
					tm.text = "" + dd.snowFlakes + "/35";
				}

				TextMesh tmmm = (TextMesh) snowfText.GetComponent(typeof(TextMesh));

				// Each language flag is checked in turn. If several are set, the last one checked
				// wins.
				if (dd.RussianLanguage) {
					tmmm.text = "Нужно больше снежинок!";
				}
				
				if(dd.EnglishLanguage) {
					tmmm.text = "Need more snowflakes!";
				}
				
				if(dd.FrenchLanguage) {
					tmmm.text = "Besoin de plus flocons!";
				}

				if(dd.turke) {
					tmmm.text =  "Küçük kar taneleri!";
				}

				if(dd.chehia) {
					tmmm.text = "Malé sněhové vločky!";
				}

				if(dd.ruminia) {
					tmmm.text = "Fulgi de zăpadă mic!";
				}

				if(dd.UkrainianLanguage) {
					tmmm.text = "Потрібно більше сніжинок!";
				}

			} else {
				// The panel shows in both cases; only the caption text differs.
				menuWinterActive.SetActive(true);

				TextMesh tm = (TextMesh) numOfSnowflake.GetComponent(typeof(TextMesh));
				if(dd.snowFlakes < 10.0f) {
					tm.text = " " + dd.snowFlakes + "/35"; 
				} else {
					tm.text = "" + dd.snowFlakes + "/35";
				}


				TextMesh tmm = (TextMesh) snowfText.GetComponent(typeof(TextMesh));

				if (dd.RussianLanguage) {
					tmm.text = "Готово!";
				}
				
				if(dd.EnglishLanguage) {
					tmm.text = "Ready!";
				}
				
				if(dd.FrenchLanguage) {
					tmm.text = "Prêt!";
				}
				
				if(dd.turke) {
					tmm.text = "Hazır!";
				}
				
				if(dd.chehia) {
					tmm.text = "Připravený!";
				}
				
				if(dd.ruminia) {
					tmm.text = "Gata!";
				}
				
				if(dd.UkrainianLanguage) {
					tmm.text = "Готово!";
				}
			}

		} else {
			menuWinterActive.SetActive(false);
		}

	}

}

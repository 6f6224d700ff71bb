using UnityEngine;

public class asLoad : MonoBehaviour {

	public GameObject winter;
	public GameObject summer;

	public GUIStyle loadTextStyle;

	void Start () {
		// LoadLevel takes effect later, so the flag below is cleared in either case.
		if (dd.seasonNum == 0.0f) {

			Application.LoadLevel(3);
		}

		dd.gameStartInMenu = false;

	}

	void Update () {}

	void OnGUI () {

		//Styling--------------------------
		loadTextStyle.fontSize = Screen.width/16;
		//Styling--------------------------

		if (dd.EnglishLanguage) {

			// The box top sits at height/1.2207, about 82% down the screen. A 1080 px screen gives
			// y ≈ 885.
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "loading", loadTextStyle);
		}

		if(dd.RussianLanguage) {
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "загрузка", loadTextStyle);
		}

		if(dd.FrenchLanguage) {
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "сhargement", loadTextStyle);
		}
		
		if(dd.turke) {
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "yükleme", loadTextStyle);
		}
		
		// The chehia flag shows the English word.
		if(dd.chehia) {
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "loading", loadTextStyle);
		}
		
		if(dd.ruminia) {
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "încărcare", loadTextStyle);
		}
		
		if(dd.UkrainianLanguage) {
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "завантаження", loadTextStyle);
		}
	}
}

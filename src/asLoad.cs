/*
 * Runs on the loading screen. On Start it jumps to scene index 3 when GameManager.seasonNum is 0
 * and clears the in-menu start flag. On each GUI pass it draws the loading word in the selected
 * language across the lower part of the screen.
 */
using UnityEngine;

public class asLoad : MonoBehaviour {

	public GameObject winter;
	public GameObject summer;

	public GUIStyle loadTextStyle;

	void Start () {
		if (GameManager.seasonNum == 0.0f) {

			Application.LoadLevel(3);
		}

		GameManager.gameStartInMenu = false;

	}

	void Update () {}

	void OnGUI () {

		//Styling--------------------------
		loadTextStyle.fontSize = Screen.width/16;
		//Styling--------------------------

		if (GameManager.EnglishLanguage) {

			// Font and position scale with the screen: at 1280 by 720 the font is 80 and the box
			// top is about 590, roughly 82% of the way down.
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "loading", loadTextStyle);
		}

		// Each language flag draws its own box, so if several flags are set their boxes overlap.
		if(GameManager.RussianLanguage) {
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "загрузка", loadTextStyle);
		}

		if(GameManager.FrenchLanguage) {
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "сhargement", loadTextStyle);
		}
		
		if(GameManager.TurkishLanguage) {
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "yükleme", loadTextStyle);
		}
		
		// The CzechLanguage flag shows the English word.
		if(GameManager.CzechLanguage) {
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "loading", loadTextStyle);
		}
		
		if(GameManager.RomanianLanguage) {
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "încărcare", loadTextStyle);
		}
		
		if(GameManager.UkrainianLanguage) {
			GUI.Box (new Rect (0, Screen.height/1.2207f, Screen.width, 500), "завантаження", loadTextStyle);
		}
	}
}

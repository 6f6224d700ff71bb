/*
 * Shows a full-screen notice for 3 seconds, then loads scene index 1. Russian or Ukrainian text is
 * chosen by their flags and English is the fallback, so exactly one box is drawn.
 */
using UnityEngine;

public class disclater : MonoBehaviour {

	public GUIStyle disclatmerText;

	private float timeToReload = 3.0f;

	void Start () {

		// The font scales with screen width, set once at Start: 1280 pixels gives 80.
		disclatmerText.fontSize = Screen.width/16;

	}

	void FixedUpdate () {

		if (timeToReload > 0.0f) {
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so the 3 seconds are
			// counted in step lengths.
			timeToReload -= 1.0f * Time.deltaTime;
		} else {
			Application.LoadLevel(1);
		}

	}

	void OnGUI () {

		// The box is inset by a margin of width/20 on every side: at 1280 by 720 the margin is 64
		// and the box is 1152 by 592.
		if (GameManager.RussianLanguage) {
				GUI.Box (new Rect (Screen.width / 20, Screen.width / 20, (Screen.width - Screen.width / 20 * 2), (Screen.height - Screen.width / 20 * 2)), "\r\nВнимание!\r\n\r\n\r\nВсе материалы(скрипты, графика, звуки), которые использовались в процессе разработки игры\r\n<b>не нарушают чужих авторских прав</b>.", disclatmerText);
		} else if(GameManager.UkrainianLanguage) {
				GUI.Box (new Rect (Screen.width / 20, Screen.width / 20, (Screen.width - Screen.width / 20 * 2), (Screen.height - Screen.width / 20 * 2)), "\r\nУвага!\r\n\r\n\r\nВсі матеріали(скріпти, графіка, звуки), які використовувалися в процессі розробки гри\r\n<b>не порушують чужих авторських прав</b>.", disclatmerText);
		} else {
				GUI.Box (new Rect (Screen.width / 20, Screen.width / 20, (Screen.width - Screen.width / 20 * 2), (Screen.height - Screen.width / 20 * 2)), "\r\nAttention!\r\n\r\n\r\nAll materials (scripts, graphics, sounds), which were used in the development of game\r\n<b>don't violate others copyrights</b>.", disclatmerText);
		}

	}

}

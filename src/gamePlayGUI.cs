/*
 * Runs the in-game HUD and the game-over screen from shared static state. Start sizes the text
 * styles from the screen width and fills the bonus timer. Update drains that timer and steps a
 * displayed score down from the stored record, and OnGUI reads the results to draw. The timer,
 * GameManager.gamingTimer, is a pixel width: it starts at Screen.width and is also the width of
 * the bar along the bottom edge, so running it out both empties the bar and selects the
 * out-of-time title. Flags raised elsewhere (reloadGamingTimer, nsActionMinus, ponyDie,
 * fastMotion) steer both methods, and every restart button refills the timer and counts a game
 * before reloading the scene.
 */
using UnityEngine;

/// <summary>
/// Draws the in-game bar (bonus time, score, coins) and the game-over screen, with one block per
/// language flag. Every GameManager flag that is set draws its own block, so two flags set at once draw
/// overlapping text.
/// </summary>
public class gamePlayGUI : MonoBehaviour
{
		/// <summary>
		/// Snow effect object that Start deactivates when seasonNum is 1; for any other season it
		/// is left in whatever state the scene gave it.
		/// </summary>
		public GameObject snowBonusActiv;
		/// <summary>
		/// Set by the first Fire1 press and never cleared here, so the timer does not drain until
		/// then. A scene reload builds a fresh component, so each run waits for its own first tap.
		/// </summary>
		bool gameStarts = false;
		/// <summary>
		/// Starts at GameController.Record and drops by GameManager.updatePapes each time
		/// nsActionMinus is raised. The in-play score line shows this value until it reaches zero
		/// or below.
		/// </summary>
		int newScoreMin; // var pentru ca scorul sa se miste pana la 0
		/// <summary>
		/// Becomes true once newScoreMin is zero or below and stays true for this component's life.
		/// It switches the in-play line from the countdown to the best-score text.
		/// </summary>
		bool recordUI = false;
		/// <summary>
		/// Start overwrites font sizes and paddings on every style here except timerBonusGame, so
		/// those values set in the Inspector are replaced at run time.
		/// </summary>
		public GUIStyle scoreST;
		public GUIStyle coinsST;
		public GUIStyle endTxt;
		public GUIStyle endScoreTxt;
		public GUIStyle endBestScoreTxt;
		public GUIStyle restartButton;
		/// <summary>
		/// Style of the bottom timer bar, the only style that keeps its Inspector settings
		/// unchanged.
		/// </summary>
		public GUIStyle timerBonusGame;

		void Start ()
		{

				if (GameManager.seasonNum == 1) {
						snowBonusActiv.SetActive (false); // seteze ninsoarea pentru bonus, active sau nu
				}

				// Sizes use integer division of the width. On a 720-pixel-wide screen the score
				// and coin text get 40, and the end titles, end scores and buttons get 72.
				scoreST.fontSize = Screen.width / 18;
				coinsST.fontSize = Screen.width / 18;
				endTxt.fontSize = Screen.width / 10;
				restartButton.fontSize = Screen.width / 10;
				endScoreTxt.fontSize = Screen.width / 10;
				// The same negative bottom padding goes on both end-screen score styles. At width
				// 720 it is -102, because -720 / 7 truncates toward zero.
				endScoreTxt.padding.bottom = -Screen.width / 7;
				endBestScoreTxt.fontSize = Screen.width / 10;
				endBestScoreTxt.padding.bottom = -Screen.width / 7;
				// A right padding of one tenth of the width mirrors the width/10 left offset that
				// OnGUI gives the current-score box.
				endBestScoreTxt.padding.right = Screen.width / 10;

				// The coin style's right padding of width/32 matches the width/32 left offset of
				// the score box drawn on the same row.
				coinsST.padding.right = Screen.width / 32;

				// A full timer equals the screen width, so OnGUI can use the value directly as the
				// bar's width with no scaling.
				GameManager.gamingTimer = Screen.width;  // timer decreasing

				gameStarts = false;

				// The countdown starts from the stored record. If the record is zero or below, the
				// first Update switches straight to the best-score line.
				newScoreMin = GameController.Record;

		}


		void Update ()
		{
				// Another script can request a full timer by raising reloadGamingTimer. Clearing
				// the flag here makes each request refill the timer once.
				if (GameManager.reloadGamingTimer) {

						GameManager.gamingTimer = Screen.width; // bonus game timer
						GameManager.reloadGamingTimer = false;
				}

				// Only a press made before the game has started matters; later presses leave
				// gameStarts as it is.
				if (Input.GetButtonDown ("Fire1") && !gameStarts) {
						gameStarts = true; // after first tap fire... the game start
				}

				// The timer pauses while the pony is dead and while fastMotion is above zero, so
				// only normal play uses up time.
				if (gameStarts && !GameManager.ponyDie && GameManager.fastMotion <= 0) {
						// The drain rate is Screen.width / 60 pixels per second, computed with
						// integer division. At width 720 that is 12 per second, which empties the
						// full bar in 60 seconds. At width 750 it is still 12, so the bar lasts
						// 62.5 seconds.
						GameManager.gamingTimer -= (Screen.width / 60) * Time.deltaTime; // timer decreasing
				}

				// Each nsActionMinus request is consumed once and lowers the countdown by
				// updatePapes. With Record 50 and updatePapes 10, five requests reach 0 and the
				// next Update sets recordUI. After that, requests are no longer cleared here.
				if (newScoreMin > 0) {
						if (GameManager.nsActionMinus) {
								newScoreMin -= GameManager.updatePapes;
								GameManager.nsActionMinus = false;
						}
				} else {
						recordUI = true;
				}
		}



		/// <summary>
		/// Unity calls OnGUI for every GUI event, so all the boxes and buttons below are drawn and
		/// checked for clicks on each call. What appears depends only on the GameManager flags and
		/// on the fields that Update maintains.
		/// </summary>
		void OnGUI ()
		{ // gui-ul in dependent de limba selectată

				// The bar is anchored at x 0 and is one tenth of the screen width tall, so its
				// right end moves left as gamingTimer drains. It is hidden once ponyDie is set.
				if (!GameManager.ponyDie) { // bonus game timer decreasing
		
						// These five language flags share one timer label; Russian and Ukrainian
						// draw their own.
						if (GameManager.EnglishLanguage || GameManager.FrenchLanguage || GameManager.CzechLanguage || GameManager.TurkishLanguage || GameManager.RomanianLanguage) {
			
								GUI.Box (new Rect (0, Screen.height - (Screen.width / 10), GameManager.gamingTimer, Screen.width / 10), "time out", timerBonusGame);
			
						}
						if (GameManager.RussianLanguage) {
			
								GUI.Box (new Rect (0, Screen.height - (Screen.width / 10), GameManager.gamingTimer, Screen.width / 10), "время на исходе", timerBonusGame);
			
						}
						if (GameManager.UkrainianLanguage) {
			
								GUI.Box (new Rect (0, Screen.height - (Screen.width / 10), GameManager.gamingTimer, Screen.width / 10), "залишок часу", timerBonusGame);
			
						}
				}

				// en 
	
				if (GameManager.EnglishLanguage) {
		
						// While the pony is alive, the top row shows the score line and the coin
						// count. After death, the same block draws the full game-over screen
						// instead.
						if (!GameManager.ponyDie) {
				
								// Before recordUI is set, the line shows the countdown in
								// newScoreMin. Afterwards it shows GameController.Scores in red,
								// labelled as the best score.
								if (!recordUI) {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "score: " + newScoreMin, scoreST);
								}
								else {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "Best Score: <color='red'>" + GameController.Scores + "</color>", scoreST);
								}
				
								GUI.Box (new Rect (0, Screen.width / 64, Screen.width, 10), "coin: " + GameManager.ponyCoins, coinsST);
				
				
						}
						else {
				
								// The title depends on how the run ended. A timer at or below zero
								// gives the out-of-time text, and any other death gives the plain
								// game-over text.
								if (GameManager.gamingTimer <= 0) {	// bonus game timer decreasing

										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "Out of time!", endTxt);
								}
								else {
					
										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "Game Over", endTxt);
								}
					

								// A score strictly below the record shows both numbers, with the
								// record prefixed by two slashes. A tie or a higher score takes
								// the else branch and is shown as a best score.
								if (GameController.Scores < GameController.Record) {
					
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "score: " + GameController.Scores, endScoreTxt);
										GUI.Box (new Rect (0, 0, Screen.width, Screen.width / 2), "//" + GameController.Record, endBestScoreTxt);
					
					
										// Buttons are centred horizontally: x is about 0.094 of
										// the width and the button width about 0.8125 of it. At
										// 720 pixels wide the button spans roughly 67.5 to 652.5
										// and is about 146 tall. GUI.Button returns true only on
										// the call that completes a click.
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "tap to restart", restartButton)) {
												// The timer is refilled before the reload. GameManager is not
												// reset by reloading the scene, so a timeout would
												// otherwise carry into the next run as an
												// already-empty bar.
												GameManager.gamingTimer = Screen.width;
												// The count goes up only through the restart
												// buttons. The menu button below leaves gamesPlayed
												// unchanged.
												GameManager.gamesPlayed++;
												// Reloading the current scene builds a fresh
												// instance of this component, so Start runs again
												// and resets gameStarts, newScoreMin and the style
												// sizes.
												Application.LoadLevel (Application.loadedLevel);
										}
										// The second button sits at about 0.70 of the screen
										// height. It loads build index 1 directly, without
										// refilling the timer.
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "go to menu", restartButton)) {
												Application.LoadLevel (1);
										}

								}
								else {
					
										// Only Scores is shown in this branch, in red as the best
										// score. The separate record box is left out because the
										// run matched or beat the record.
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "Best Score: <color='red'>" + GameController.Scores + "</color>", endScoreTxt);
					
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "tap to restart", restartButton)) {
												GameManager.gamingTimer = Screen.width;
												GameManager.gamesPlayed++;
												Application.LoadLevel (Application.loadedLevel);
										}
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "go to menu", restartButton)) {
												Application.LoadLevel (1);
										}
								}
						}
				}


				// ru
				if (GameManager.RussianLanguage) {
		
						// The Russian block repeats the English layout and branching, with
						// translated labels on the score, coin, title and button texts.
						if (!GameManager.ponyDie) {
				
								if (!recordUI) {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "очки: " + newScoreMin, scoreST);
								}
								else {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "Новый рекорд: <color='red'>" + GameController.Scores + "</color>", scoreST);
								}
				
								GUI.Box (new Rect (0, Screen.width / 64, Screen.width, 10), "монеты: " + GameManager.ponyCoins, coinsST);
				
				
						}
						else {
				
								// Russian and Ukrainian draw their own out-of-time title. The
								// French, Turkish, Czech and Romanian blocks show the English text
								// there.
								if (GameManager.gamingTimer <= 0) { // bonus game timer decreasing

										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "Время вышло!", endTxt);
								}
								else {
					
										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "Конец игры", endTxt);
								}
					
								if (GameController.Scores < GameController.Record) {
					
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "очки: " + GameController.Scores, endScoreTxt);
										GUI.Box (new Rect (0, 0, Screen.width, Screen.width / 2), "//" + GameController.Record, endBestScoreTxt);
					
					
										// Button rectangles and restart steps are the same in
										// every language block; only the label text differs, so a
										// layout change has to be repeated in each block.
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "заново", restartButton)) {
												GameManager.gamingTimer = Screen.width;
												GameManager.gamesPlayed++;
												Application.LoadLevel (Application.loadedLevel);
										}
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "меню", restartButton)) {
												Application.LoadLevel (1);
										}

								}
								else {
					
										// As in the English block, a tie with the record also
										// lands here and is labelled as a new record.
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "Новый рекорд: <color='red'>" + GameController.Scores + "</color>", endScoreTxt);
					
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "заново", restartButton)) {
												GameManager.gamingTimer = Screen.width;
												GameManager.gamesPlayed++;
												Application.LoadLevel (Application.loadedLevel);
										}
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "меню", restartButton)) {
												Application.LoadLevel (1);
										}
								}
						}
						
				}


				// fr
				if (GameManager.FrenchLanguage) {
		
						// The French block follows the English structure. Its timer-bar label is
						// the shared one drawn above the language blocks.
						if (!GameManager.ponyDie) {
				
								if (!recordUI) {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "score: " + newScoreMin, scoreST);
								}
								else {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "Meilleur score: <color='red'>" + GameController.Scores + "</color>", scoreST);
								}
				
								GUI.Box (new Rect (0, Screen.width / 64, Screen.width, 10), "pièce: " + GameManager.ponyCoins, coinsST);
				
				
						}
						else {
				
								// Only the game-over title is French here; the out-of-time branch
								// draws the English string.
								if (GameManager.gamingTimer <= 0) { // bonus game timer decreasing

										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "Out of time!", endTxt);
								}
								else {
					
										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "jeu terminé", endTxt);
								}
					
								if (GameController.Scores < GameController.Record) {
					
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "score: " + GameController.Scores, endScoreTxt);
										GUI.Box (new Rect (0, 0, Screen.width, Screen.width / 2), "//" + GameController.Record, endBestScoreTxt);
					
					
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "redémarrer", restartButton)) {
												GameManager.gamingTimer = Screen.width;
												GameManager.gamesPlayed++; // count times played game
												Application.LoadLevel (Application.loadedLevel);
										}
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "menu", restartButton)) {
												Application.LoadLevel (1);
										}

								}
								else {
					
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "Meilleur score: <color='red'>" + GameController.Scores + "</color>", endScoreTxt);
					
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "redémarrer", restartButton)) {
												GameManager.gamingTimer = Screen.width;
												GameManager.gamesPlayed++;
												Application.LoadLevel (Application.loadedLevel);
										}
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "menu", restartButton)) {
												Application.LoadLevel (1);
										}
								}
						}
				}


				// TurkishLanguage
				if (GameManager.TurkishLanguage) {
		
						// The Turkish block uses the same layout and the same ordering of branches
						// as the English one.
						if (!GameManager.ponyDie) {
				
								if (!recordUI) {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "puan: " + newScoreMin, scoreST);
								}
								else {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "yeni bir rekor: <color='red'>" + GameController.Scores + "</color>", scoreST);
								}
				
								GUI.Box (new Rect (0, Screen.width / 64, Screen.width, 10), "paralar: " + GameManager.ponyCoins, coinsST);
				
				
						}
						else {
				
								if (GameManager.gamingTimer <= 0) {

										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "Out of time!", endTxt);
								}
								else {
					
										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "oyunun sonu", endTxt);
								}
					
								// The record comparison reads GameController directly, so the end
								// screen shows the values current at the time of drawing, not a
								// copy taken at death.
								if (GameController.Scores < GameController.Record) {
					
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "puan: " + GameController.Scores, endScoreTxt);
										GUI.Box (new Rect (0, 0, Screen.width, Screen.width / 2), "//" + GameController.Record, endBestScoreTxt);
					
					
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "yeniden", restartButton)) {
												GameManager.gamingTimer = Screen.width;
												GameManager.gamesPlayed++;
												Application.LoadLevel (Application.loadedLevel);
										}
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "menü", restartButton)) {
												Application.LoadLevel (1);
										}

								}
								else {
					
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "yeni bir rekor: <color='red'>" + GameController.Scores + "</color>", endScoreTxt);
					
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "yeniden", restartButton)) {
												GameManager.gamingTimer = Screen.width;
												GameManager.gamesPlayed++;
												Application.LoadLevel (Application.loadedLevel);
										}
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "menü", restartButton)) {
												Application.LoadLevel (1);
										}
								}
						}
				}

				// CzechLanguage
				if (GameManager.CzechLanguage) {
		
						// The Czech block has the same structure as the others.
						if (!GameManager.ponyDie) {
				
								if (!recordUI) {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "brýle: " + newScoreMin, scoreST);
								}
								else {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "nový záznam: <color='red'>" + GameController.Scores + "</color>", scoreST);
								}
				
								GUI.Box (new Rect (0, Screen.width / 64, Screen.width, 10), "mince : " + GameManager.ponyCoins, coinsST);
				
				
						}
						else {
				
								if (GameManager.gamingTimer <= 0) {

										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "Out of time!", endTxt);
								}
								else {
					
										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "konec hry", endTxt);
								}
					
								if (GameController.Scores < GameController.Record) {
					
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "brýle: " + GameController.Scores, endScoreTxt);
										GUI.Box (new Rect (0, 0, Screen.width, Screen.width / 2), "//" + GameController.Record, endBestScoreTxt);
					
					
										// The restart label ends in a space, which is drawn as
										// part of the button text.
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "znovu ", restartButton)) {
												GameManager.gamingTimer = Screen.width;
												GameManager.gamesPlayed++;
												Application.LoadLevel (Application.loadedLevel);
										}
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "menu", restartButton)) {
												Application.LoadLevel (1);
										}

								}
								else {
					
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "nový záznam: <color='red'>" + GameController.Scores + "</color>", endScoreTxt);
					
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "znovu ", restartButton)) {
												GameManager.gamingTimer = Screen.width;
												GameManager.gamesPlayed++;
												Application.LoadLevel (Application.loadedLevel);
										}
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "menu", restartButton)) {
												Application.LoadLevel (1);
										}
								}
						}
				}

				// RomanianLanguage
				if (GameManager.RomanianLanguage) {
		
						// The Romanian block follows the same structure, with Romanian labels for
						// the score, coins, title and buttons.
						if (!GameManager.ponyDie) {
				
								if (!recordUI) {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "ochelari: " + newScoreMin, scoreST);
								}
								else {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "Un nou record: <color='red'>" + GameController.Scores + "</color>", scoreST);
								}
				
								GUI.Box (new Rect (0, Screen.width / 64, Screen.width, 10), "monede: " + GameManager.ponyCoins, coinsST);
				
				
						}
						else {
				
								if (GameManager.gamingTimer <= 0) { // bonus game timer decreasing

										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "Out of time!", endTxt);
								}
								else {
					
										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "Sfârșitul jocului", endTxt);
								}
					
								// As in every block, Scores is compared with Record on each GUI
								// call, so a change to either value updates which branch is drawn.
								if (GameController.Scores < GameController.Record) {
					
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "ochelari: " + GameController.Scores, endScoreTxt);
										GUI.Box (new Rect (0, 0, Screen.width, Screen.width / 2), "//" + GameController.Record, endBestScoreTxt);
					
					
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "din nou", restartButton)) {
												GameManager.gamingTimer = Screen.width;
												GameManager.gamesPlayed++;
												Application.LoadLevel (Application.loadedLevel);
										}
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "meniu", restartButton)) {
												Application.LoadLevel (1);
										}

								}
								else {
					
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "Un nou record: <color='red'>" + GameController.Scores + "</color>", endScoreTxt);
					
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "din nou", restartButton)) {
												GameManager.gamingTimer = Screen.width;
												GameManager.gamesPlayed++;
												Application.LoadLevel (Application.loadedLevel);
										}
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "meniu", restartButton)) {
												Application.LoadLevel (1);
										}
								}
						}
				}
				// ua
				if (GameManager.UkrainianLanguage) {
		
						// The Ukrainian block shares its button positions and restart steps with
						// the Russian one, with its own labels.
						if (!GameManager.ponyDie) {
				
								if (!recordUI) {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "очки: " + newScoreMin, scoreST);
								}
								else {
						
										GUI.Box (new Rect (Screen.width / 32, Screen.width / 64, Screen.width, 10), "новий рекорд: <color='red'>" + GameController.Scores + "</color>", scoreST);
								}
				
								GUI.Box (new Rect (0, Screen.width / 64, Screen.width, 10), "монети: " + GameManager.ponyCoins, coinsST);
				
				
						}
						else {
				
								if (GameManager.gamingTimer <= 0) {

										// The Ukrainian block draws its own out-of-time and
										// game-over titles rather than the English ones.
										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "Час вийшов!", endTxt);
								}
								else {
					
										GUI.Box (new Rect (0, 0, Screen.width, Screen.height / 2), "Кінець гри!", endTxt);
								}
					
								if (GameController.Scores < GameController.Record) {
					
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "очки: " + GameController.Scores, endScoreTxt);
										GUI.Box (new Rect (0, 0, Screen.width, Screen.width / 2), "//" + GameController.Record, endBestScoreTxt);
					
					
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "заново", restartButton)) {
												GameManager.gamingTimer = Screen.width;
												GameManager.gamesPlayed++;
												Application.LoadLevel (Application.loadedLevel);
										}
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "меню", restartButton)) {
												Application.LoadLevel (1);
										}

								}
								else {
					
										// The end-screen record label here is capitalised, while
										// the in-play record line in this block starts in
										// lowercase.
										GUI.Box (new Rect (Screen.width / 10, 0, Screen.width, Screen.width / 2), "Новий рекорд: <color='red'>" + GameController.Scores + "</color>", endScoreTxt);
					
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 2, Screen.width / 1.2307f, Screen.width / 4.92307f), "заново", restartButton)) {
												GameManager.gamingTimer = Screen.width;
												GameManager.gamesPlayed++;
												Application.LoadLevel (Application.loadedLevel);
										}
										if (GUI.Button (new Rect (Screen.width/10.6666f, Screen.height / 1.4328f, Screen.width / 1.2307f, Screen.width / 4.92307f), "меню", restartButton)) {
												// Level 1 is loaded by build index, so which scene
												// opens depends on the scene order in the build
												// settings.
												Application.LoadLevel (1);
										}
								}
						}
				}
		}

}

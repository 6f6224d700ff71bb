using UnityEngine;

public partial class gameGUI : MonoBehaviour {

	/// <summary>
	/// Runs every frame. Nothing happens until the player is signed in, so a pending report waits
	/// for sign-in instead of being dropped.
	/// </summary>
	void Update () {

		if (Social.localUser.authenticated) { // dacă util este logat
			
			// The report is asynchronous. The flag is cleared as it goes out, so one report is sent
			// for each request while the reply is on its way.
			if (sendScore) { // trimit scorul
				sendScore = false;
				Social.ReportScore(GameController.Record, GameManager.gpsLeaderBoardsCode, (bool success) => {
					sendScore = false;
					showLeaderBoadr = true;
				}); // succes sau nu la trimiterea scorului
				
				
			}
			// Set only from the report callback, whether or not the report succeeded, so the
			// leaderboard opens even after a failed report.
			if (showLeaderBoadr) { // daca scorul a fost trimis salt la leaderboard
				ShowLeaderboardUI();
				showLeaderBoadr = false; 
				showAllertLB = false;
			}
		}
	}


		/// <summary>
		/// The cast assumes the active social platform is the Play Games one; any other platform
		/// makes this cast throw.
		/// </summary>
		void ShowLeaderboardUI() 
		{ // salt la leaderboard
			((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI(GameManager.gpsLeaderBoardsCode);
		}



}

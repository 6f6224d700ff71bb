using UnityEngine;

/// <summary>
/// The end-of-run score screen: shows the run's score and the record with two digit displays.
/// </summary>
public class ScoreScreenMenu : MonoBehaviour {

	public ScoresController ScoreDigits;
	public ScoresController RecordDigits;

	public void SetScores (int scores) {
		ScoreDigits.SetScores (scores);
	}

	public void SetRecord (int record) {
		RecordDigits.SetScores (record);
	}
}

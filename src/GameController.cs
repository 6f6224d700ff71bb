/*
 * Drives one round of a tap-to-start game whose state is shared through static fields. Start loads
 * the saved best score, clears the score and both flags, moves the ready screen to the origin,
 * hides the in-game score and switches on the character chosen by GameManager.ponyNum. Update
 * waits for the first Fire1 press and then calls StartGame, which starts the PipeGenerator on this
 * object, fires the Ready trigger on the Bird animator and shows the score. EndGame saves a new
 * best, stops the pipes and fills in the score screen. A scene reload sends control back to Start.
 */
using UnityEngine;

/// <summary>
/// Needs a PipeGenerator on the same GameObject, because StartGame and EndGame fetch it with
/// GetComponent on this object. MainScores must be assigned in the Inspector, because Start, Update
/// and StartGame call it without a null check.
/// </summary>
public class GameController : MonoBehaviour {
	
	/// <summary>
	/// Best score so far. Start reads it from PlayerPrefs under the key Record, and the default is
	/// 0 when nothing has been saved. Only EndGame raises it. It is static, so any script can read
	/// it without a reference to this component.
	/// </summary>
	public static int Record;

	/// <summary>
	/// The 27 character objects are assigned in the Inspector, and the number in each name is the
	/// GameManager.ponyNum value that selects it. The matching branch in Start calls SetActive on
	/// all 27 in order. An unassigned field therefore throws at the point it is reached. Fields
	/// earlier in that branch are already set, and fields after it are left as they were.
	/// </summary>
	public GameObject pony1;
	public GameObject pony2;
	public GameObject pony3;
	public GameObject pony4;
	public GameObject pony5;
	public GameObject pony6;
	public GameObject pony7;
	public GameObject pony8;
	public GameObject pony9;
	public GameObject pony10;
	public GameObject pony11;
	public GameObject pony12;
	public GameObject pony13;
	public GameObject pony14;
	public GameObject pony15;
	public GameObject pony16;
	public GameObject pony17;
	public GameObject pony18;
	public GameObject pony19;
	public GameObject pony20;
	public GameObject pony21;
	public GameObject pony22;
	public GameObject pony23;
	public GameObject pony24;
	public GameObject pony25;
	public GameObject pony26;
	public GameObject pony27;

	private int ponyRandom;

	bool ponyRandomT = true;
	/// <summary>
	/// Score of the current run. Within this class, Start resets it to 0, Update copies it into
	/// MainScores every frame, and EndGame compares it with Record and hands it to the score
	/// screen. A change made to it during play therefore shows on screen by the next frame.
	/// </summary>
	public static int Scores=0;
	/// <summary>
	/// False until StartGame runs. Update checks it before reading input, so only the first Fire1
	/// press starts a run, and later presses are ignored until the scene restarts.
	/// </summary>
	public static bool GameStarted;
	/// <summary>
	/// Set to false in Start and to true in EndGame. This class only writes it. Because it is
	/// static, any script can read it.
	/// </summary>
	public static bool GameOver;
	/// <summary>
	/// Score display used during play. Start hides it, StartGame shows it, and Update passes it the
	/// current Scores each frame.
	/// </summary>
	public ScoresController MainScores;
	
	/// <summary>
	/// Runs once when the scene loads, including after RestartButton reloads it. It puts every
	/// shared value back into the ready state before the player's first tap.
	/// </summary>
	void Start () {
		// With no saved key this yields 0, so any first run that scores 1 or more becomes the
		// record when EndGame runs.
		Record = PlayerPrefs.GetInt("Record", 0);
		// Static fields keep their values when the scene is reloaded. Without these three resets,
		// a restarted round would begin with the previous run's score and with GameStarted still
		// true, and Update would then never call StartGame.
		Scores = 0;
		GameOver = false;
		GameStarted = false;
		// GameObject.Find matches an active object by its exact name and returns null when none
		// exists, so the next line throws if the scene has no active ReadyScreen.
		var readyScreen = GameObject.Find("ReadyScreen");
		// Placed at the world origin, the same spot EndGame uses for the score screen.
		readyScreen.transform.position = Vector3.zero;
		// Keeps the score hidden before the first tap. StartGame makes it visible again.
		MainScores.SetVisible(false);
		// After this chain at most one character is active. The branch whose number equals
		// GameManager.ponyNum turns that character on and every other one off, so GameManager.ponyNum 3 leaves only
		// pony3 active. The test is exact float equality, so the value must be a whole number from
		// 1 to 27. Any other value, such as 0, 28 or 2.5, matches no branch, and every character
		// keeps the active state it has in the scene. Adding a character needs a new field, a new
		// branch, and one more SetActive(false) in every existing branch.
		if (GameManager.ponyNum == 1f)
		{
			// Each branch calls SetActive exactly once on every one of the 27 fields. When all of
			// them are assigned, the order of the calls inside a branch does not change the final
			// state.
			pony1.SetActive(true);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		// Every branch is a separate if, not an else if, so all 27 comparisons run even after one
		// has matched. Because the tested values are all different, at most one body still
		// executes.
		if (GameManager.ponyNum == 2f)
		{
			pony1.SetActive(false);
			pony2.SetActive(true);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 3f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(true);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 4f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(true);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 5f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(true);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 6f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(true);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 7f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(true);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 8f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(true);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 9f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(true);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 10f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(true);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 11f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(true);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 12f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(true);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 13f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(true);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 14f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(true);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 15f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(true);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 16f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(true);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 17f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(true);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 18f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(true);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 19f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(true);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 20f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(true);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 21f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(true);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 22f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(true);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 23f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(true);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 24f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(true);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 25f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(true);
			pony26.SetActive(false);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 26f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(true);
			pony27.SetActive(false);
		}
		if (GameManager.ponyNum == 27f)
		{
			pony1.SetActive(false);
			pony2.SetActive(false);
			pony3.SetActive(false);
			pony4.SetActive(false);
			pony5.SetActive(false);
			pony6.SetActive(false);
			pony7.SetActive(false);
			pony8.SetActive(false);
			pony9.SetActive(false);
			pony10.SetActive(false);
			pony11.SetActive(false);
			pony12.SetActive(false);
			pony13.SetActive(false);
			pony14.SetActive(false);
			pony15.SetActive(false);
			pony16.SetActive(false);
			pony17.SetActive(false);
			pony18.SetActive(false);
			pony19.SetActive(false);
			pony20.SetActive(false);
			pony21.SetActive(false);
			pony22.SetActive(false);
			pony23.SetActive(false);
			pony24.SetActive(false);
			pony25.SetActive(false);
			pony26.SetActive(false);
			pony27.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The first tap on the ready screen starts the run.
		if (!GameStarted && Input.GetButtonDown ("Fire1")) StartGame ();
		// Runs every frame, before the first tap and after EndGame as well, so the display keeps
		// mirroring Scores. In the frame where StartGame runs, this call comes after it.
		MainScores.SetScores(Scores);
	}
	
	/// <summary>
	/// Public, so it can be called from elsewhere as well as from Update's tap check.
	/// </summary>
	public void StartGame(){
		// Set before anything else, so a tap in any later frame fails Update's guard and cannot
		// start the generator a second time.
		GameStarted = true;
		// GetComponent returns null when this GameObject has no PipeGenerator, and the call then
		// throws. EndGame stops the same component.
		GetComponent<PipeGenerator>().StartGenerator();

		// Looked up by the exact name Bird on every call. Its Animator needs a trigger parameter
		// named Ready for this call to have any effect.
		GameObject.Find("Bird").GetComponent<Animator>().SetTrigger("Ready");
		// Matches the SetVisible(false) in Start, so the score appears only once the run is under
		// way.
		MainScores.SetVisible(true);
	}
	
	/// <summary>
	/// Marks the run over, stores a new best, stops pipe spawning and brings up the score screen
	/// with this run's numbers.
	/// </summary>
	public void EndGame(){
		GameOver = true;
		// Strictly greater, so tying the record neither changes it nor rewrites it. Example: with
		// Record 12 and Scores 15, Record becomes 15 and 15 is saved. With Scores 12 or 9, both
		// stay untouched.
		if(Scores>Record){
			Record = Scores;
			// Start reads the value back with the same key string, so the two strings must stay
			// identical or the best score will reset to 0 on every load.
			PlayerPrefs.SetInt("Record", Record);
		}
		// Stops the same PipeGenerator that StartGame started on this object.
		GetComponent<PipeGenerator>().StopGenerator();
		// Found by tag, unlike ReadyScreen and Bird, which are found by name.
		// FindGameObjectWithTag returns null when no active object carries the tag, and the
		// following lines then throw.
		var scoreScreen = GameObject.FindGameObjectWithTag("ScoreScreen");
		// Brought to the world origin, the same place Start puts the ready screen.
		scoreScreen.transform.position = Vector3.zero;
		// The Animator is switched on only here, so whatever it plays starts at the end of the
		// round.
		scoreScreen.GetComponent<Animator>().enabled = true;
		ScoreScreenMenu scoreScreenMenu = scoreScreen.GetComponent<ScoreScreenMenu>();
		scoreScreenMenu.SetScores(Scores);
		// Record is passed after the comparison above, so a score that just set a new best shows
		// as both the score and the record.
		scoreScreenMenu.SetRecord(Record);
	}
}

/*
 * Runs the background's day cycle. Start picks a random starting phase, and Update counts the
 * active phase's timer down and moves GameManager.viewTime on to the next phase. FixedUpdate turns
 * the three timers into the three layers' alpha.
 */
using UnityEngine;

/// <summary>
/// Cycles night, rise, day, then back to night, each background faded by its own timer. GameManager.viewTime
/// holds the phase as 1, 2 or 3.
/// </summary>
public class bgTimes : MonoBehaviour {
	
	public GameObject bg1;
	public GameObject bg2;
	public GameObject bg3;
	
	private float nightTime;
	private float riseTime;
	private float dayTime;
	
	private float randomFix;
	
	/// <summary>
	/// Starts true, so the first night frame also sets the sunrise and day timers to 30 and 80.
	/// </summary>
	private bool setActivation = true;
	
	void Start () {
		
		// The int overload gives 1 to 99: 1 to 32 starts at night, 33 to 65 at sunrise and 66 to
		// 99 at day. The timers of earlier phases start at 0.
		randomFix = Random.Range (1, 100);
		
		if (randomFix > 0.0f && randomFix < 33.0f) {
			GameManager.viewTime = 1.0f;
		}
		
		if (randomFix >= 33.0f && randomFix < 66.0f) {
			GameManager.viewTime = 2.0f;
		}
		
		if (randomFix >= 66.0f && randomFix <= 100.0f) {
			GameManager.viewTime = 3.0f;
		}
		
		if (GameManager.viewTime == 1.0f) {
			nightTime = 60.0f;
			riseTime = 30.0f;
			dayTime = 80.0f;
		}
		
		if (GameManager.viewTime == 2.0f) {
			nightTime = 0.0f;
			riseTime = 30.0f;
			dayTime = 80.0f;
		}
		
		if (GameManager.viewTime == 3.0f) {
			nightTime = 0.0f;
			riseTime = 0.0f;
			dayTime = 80.0f;
		}
		
	}
	
	void Update () {
		
		// The three phase checks are separate ifs, so a phase change also runs the next phase's
		// code in the same frame.
		if (GameManager.viewTime == 1.0f) {
			
			if (nightTime > 0.0f) {
				nightTime -= 1.0f * Time.deltaTime;
			} else if(nightTime <= 0.0f) {
				GameManager.viewTime = 2.0f;
				nightTime = 0.0f;
				
				setActivation = true;
			}
			
			// When night ends, this sets sunrise to 30 and day to 80 before phase 2 starts
			// counting.
			if(setActivation) {
				riseTime = 30.0f;
				dayTime = 80.0f;
				
				setActivation = false;
			}
			
		}
		
		
		if (GameManager.viewTime == 2.0f) {
			
			if (riseTime > 0.0f) {
				riseTime -= 1.0f * Time.deltaTime;
			} else if(riseTime <= 0.0f) {
				riseTime = 0.0f;
				setActivation = true;
				GameManager.viewTime = 3.0f;
			}
			
			if(setActivation) {
				dayTime = 80.0f;
				
				setActivation = false;
			}
			
		}
		
		
		if (GameManager.viewTime == 3.0f) {
			
			if (dayTime > 0.0f) {
				dayTime -= 1.0f * Time.deltaTime;
			} else {
				
				// After day runs out, night counts back up from 0 to 60 at one per second, fading
				// the night layer in. At 60 the cycle returns to phase 1 with sunrise reset to 30.
				if(nightTime < 60.0f) {
					nightTime += 1.0f * Time.deltaTime;
				} else if(nightTime >= 0.0f) {
					GameManager.viewTime = 1.0f;
					nightTime = 60.0f;
					
					setActivation = true;
				}
				
				if(setActivation) {
					nightTime = 60.0f;
					riseTime = 30.0f;
					
					setActivation = false;
				}
				
			}
			
		}
		
		
	}
	
	
	void FixedUpdate () {
		
		// Alpha is the timer over 40, or over 20 for sunrise: night with 20 s left draws at 0.5,
		// and so does sunrise with 10 s left.
		bg1.GetComponent<SpriteRenderer>().color = new Color(1,1,1,nightTime/40.0f);
		bg2.GetComponent<SpriteRenderer>().color = new Color(1,1,1,riseTime/20.0f);
		bg3.GetComponent<SpriteRenderer>().color = new Color(1,1,1,dayTime/40.0f);

	}
}

/*
 * Makes the bird jump on each tap and ends the run when it leaves a vertical band, when the game
 * timer runs out, or when it is hit with no spare life left. Most state is shared through static
 * fields on GameManager and GameController. Hits first use up the one spare life (lifePl1) and
 * play the death particle. Scoring and death set audio and event flags on GameManager.
 */
using UnityEngine;

public class BirdController : MonoBehaviour
{
	public float JumpForce = 100.0f;					//Wing Power
	public GameObject minus20;
	public GameObject gameControllerObj;			//parent's GameController GameObject
	public GameObject deadPartical;
	private float sinceJump;

	// Update is called once per frame
	void Update () 
	{	
		// While fastMotion is positive, the body is made kinematic with no gravity. The zero
		// branch restores gravity but not isKinematic, which is only cleared again in Wing.
		if (GameManager.fastMotion > 0) {
			GetComponent<Rigidbody2D>().gravityScale = 0 ;
			rigidbody2D.isKinematic = true;// means not work physics 
		}
		else if(GameManager.fastMotion==0 ){ GetComponent<Rigidbody2D>().gravityScale = 0.5f ;}


		if (Input.GetButtonDown ("Fire1"))  //If user touch
        {                        
			Wing() ;
		}
				
		// The safe band runs from -0.8 (inclusive) to 1.25 (exclusive). For example, y = 1.3 or y
		// = -0.9 is out of bounds.
		if(this.gameObject.transform.position.y >= 1.25f || this.gameObject.transform.position.y < -0.8f)
		{
			if(!GameController.GameOver){
				// The first out-of-bounds frame spends the spare life. If the bird is still
				// outside the band on a later frame, Die runs.
				if (GameManager.lifePl1) {
					GameManager.lifePl1 = false;
					GameManager.destroyAllCoulds=true;
					deadPartical.SetActive (true);
				} else {
					Die ();	
				}
			}
		}
		// Die disables this component, which stops Update, so this check fires at most once.
		if (GameManager.gamingTimer <= 0) {
			Die ();	
		}
	}

	void OnTriggerEnter2D(Collider2D col) // when bird trigger the object
	{	
		if (col.gameObject.tag == "Obstacle" && !GameController.GameOver) // trigger to obstacle
        {    
				if (GameManager.lifePl1==true ) {
					GameManager.lifePl1 = false;
					GameManager.destroyAllCoulds=true;
					deadPartical.SetActive (true);
				} else {
					// With no spare life left, an updateLife above 1 only shows the particle and
					// the bird survives.
					if ( GameManager.updateLife>1 ) {
						deadPartical.SetActive (true);
					}else{Die ();}
				}
			// This is set on every obstacle hit, whichever branch ran.
			GameManager.destroyAllCoulds=true;
		}
		else if(col.gameObject.tag == "Scores") // Score Box Triggered
		{
			// Disabling the collider stops the same score box from scoring twice.
			col.enabled = false; // Score Box Disable
			GetScore () ;
       	}
		
		if (col.gameObject.tag == "bird") {
			if (!GameController.GameOver){
				// With 25 coins the bird pays 20 and keeps 5. With exactly 20, 20 - 20 is not
				// above 0, so the bird loses its spare life or dies instead.
				if (GameManager.ponyCoins - 20 > 0) {
					GameManager.ponyCoins -= 20;
					PlayerPrefs.SetFloat ("ponyCoins", GameManager.ponyCoins);
					GameManager.saveCoins = true;
				} else {
						if (GameManager.lifePl1==true ) {
							GameManager.lifePl1 = false;
							GameManager.destroyAllCoulds=true;
						} else {
							Die ();
						}
				}
				// The minus-20 marker is shown in both branches.
				this.minus20.SetActive(true);
			}
		}
	}
	
	private void Wing() // Wing Function
	{
		rigidbody2D.isKinematic = false;
		// Zeroing the velocity first gives every tap the same upward speed, however fast the bird
		// was falling.
		rigidbody2D.velocity = Vector2.zero; // reset velocity
		rigidbody2D.velocity = Vector2.up * JumpForce; // add force to velocity 
		GameManager.wingAudio = true ;
	}	
	private void Die() // Die Function
    {           
		gameControllerObj.GetComponent<GameController>().EndGame();
		rigidbody2D.velocity = Vector2.zero; // reset velocity
		this.enabled = false; //disable the script
		GameManager.ponyDie=true;

		GameManager.hitAudio=true;
		}
	
	private void GetScore () { //Get Score
		// With updatePapes = 3, a score box adds 6 when doubled and 3 otherwise.
		if (GameManager.scoreX2==true) {
			GameController.Scores += GameManager.updatePapes*2;
		} else {
			GameController.Scores += GameManager.updatePapes;
		}
		// The counter climbs to 30, and the next score resets it to 0.
		if (GameManager.haveNoDead < 30) {
			GameManager.haveNoDead++;
		} else {
			GameManager.haveNoDead = 0;
		}
			GameManager.timeToSpawn --;

		GameManager.pointAudio=true;
		GameManager.nsActionMinus=true;
	}
		
}

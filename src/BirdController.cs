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
		// While fastMotion is positive the bird is kinematic with no gravity, and it stays
		// kinematic until the next Wing call.
		if (dd.fastMotion > 0) {
			GetComponent<Rigidbody2D>().gravityScale = 0 ;
			rigidbody2D.isKinematic = true;// means not work physics 
		}
		else if(dd.fastMotion==0 ){ GetComponent<Rigidbody2D>().gravityScale = 0.5f ;}


		if (Input.GetButtonDown ("Fire1"))  //If user touch
        {                        
			Wing() ;
		}
				
		// Leaving the band from -0.8 to 1.25 spends the spare life first and ends the game only
		// when no spare life is left.
		if(this.gameObject.transform.position.y >= 1.25f || this.gameObject.transform.position.y < -0.8f)
		{
			if(!GameController.GameOver){
				if (dd.lifePl1) {
					dd.lifePl1 = false;
					dd.destroyAllCoulds=true;
					deadPartical.SetActive (true);
				} else {
					Die ();	
				}
			}
		}
		if (dd.gamingTimer <= 0) {
			Die ();	
		}
	}

	void OnTriggerEnter2D(Collider2D col) // when bird trigger the object
	{	
		if (col.gameObject.tag == "Obstacle" && !GameController.GameOver) // trigger to obstacle
        {    
				if (dd.lifePl1==true ) {
					dd.lifePl1 = false;
					dd.destroyAllCoulds=true;
					deadPartical.SetActive (true);
				} else {
					// With no spare life, an updateLife above 1 plays the hit effect and the game
					// continues.
					if ( dd.updateLife>1 ) {
						deadPartical.SetActive (true);
					}else{Die ();}
				}
			// Clouds get cleared on any obstacle hit, even when the hit calls Die.
			dd.destroyAllCoulds=true;
		}
		else if(col.gameObject.tag == "Scores") // Score Box Triggered
		{
			col.enabled = false; // Score Box Disable
			GetScore () ;
       	}
		
		if (col.gameObject.tag == "bird") {
			if (!GameController.GameOver){
				// The check is strict, so a balance of exactly 20 does not pay and falls through
				// to the life or death path.
				if (dd.ponyCoins - 20 > 0) {
					dd.ponyCoins -= 20;
					PlayerPrefs.SetFloat ("ponyCoins", dd.ponyCoins);
					dd.saveCoins = true;
				} else {
						if (dd.lifePl1==true ) {
							dd.lifePl1 = false;
							dd.destroyAllCoulds=true;
						} else {
							Die ();
						}
				}
				this.minus20.SetActive(true);
			}
		}
	}
	
	private void Wing() // Wing Function
	{
		rigidbody2D.isKinematic = false;
		rigidbody2D.velocity = Vector2.zero; // reset velocity
		rigidbody2D.velocity = Vector2.up * JumpForce; // add force to velocity 
		dd.wingAudio = true ;
	}	
	private void Die() // Die Function
    {           
		gameControllerObj.GetComponent<GameController>().EndGame();
		rigidbody2D.velocity = Vector2.zero; // reset velocity
		this.enabled = false; //disable the script
		dd.ponyDie=true;

		dd.hitAudio=true;
		}
	
	private void GetScore () { //Get Score
		if (dd.scoreX2==true) {
			// With scoreX2 on, each pass is worth twice updatePapes.
			GameController.Scores += dd.updatePapes*2;
		} else {
			GameController.Scores += dd.updatePapes;
		}
		// The counter runs from 0 to 30 and then wraps back to 0 on the next score.
		if (dd.haveNoDead < 30) {
			dd.haveNoDead++;
		} else {
			dd.haveNoDead = 0;
		}
			dd.timeToSpawn --;

		dd.pointAudio=true;
		dd.nsActionMinus=true;
	}
		
}

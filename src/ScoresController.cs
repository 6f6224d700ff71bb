/*
 * Shows a score as two digit sprites, tens then ones.
 */
using UnityEngine;

public class ScoresController : MonoBehaviour {

	public SpriteRenderer FirstLetter;
	public SpriteRenderer SecondLetter;
	public Sprite[] Numbers;

	public void SetVisible (bool value) {
		FirstLetter.enabled = value;
		SecondLetter.enabled = value;
	}
	
	public void SetScores (int scores) {
		// A score of 47 uses Numbers[4] and Numbers[7]. A score of 147 shows the same, since
		// hundreds are dropped, so Numbers needs a sprite for each digit 0 to 9.
		FirstLetter.sprite = Numbers[scores / 10 % 10];
		SecondLetter.sprite = Numbers[scores % 10];
	}

}

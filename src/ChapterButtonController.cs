/*
 * On Start, reads the player's total score from Actor and compares it with scoreRequired. If the
 * score is too low, the button shows the requirement followed by a star mark, and the button and
 * its image are disabled.
 */
using UnityEngine;

using UnityEngine.UI;

public class ChapterButtonController : MonoBehaviour {

	public int actorScore = 10;
	public int scoreRequired;

	// Use this for initialization
	void Start () {
		actorScore = Actor.getCountOfScore();
		GetComponentInChildren<Text>().text = "start";
		if(scoreRequired > actorScore)
		{
			GetComponentInChildren<Text>().text = scoreRequired+"*";
			GetComponentInChildren<Button>().enabled = false;
			GetComponent<Image>().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

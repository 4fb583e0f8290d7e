/*
 * Fills the end-of-level screen on Start. It hides the next-level button on every tenth level,
 * lights as many stars as Actor.lastScore, and writes the static deaths count and the level title.
 */
using UnityEngine;

using UnityEngine.UI;

public class EndLevelController : MonoBehaviour {

	public GameObject[] stars;
	public GameObject timeLabel;
	public GameObject deathsLabel;
	public GameObject mainLabel;
	public GameObject nextLevelButton;
	public static float time;
	public static int deaths = 0;

	// Use this for initialization
	void Start () {


		if(SceneManager.currentLevel%10 ==0 )
			nextLevelButton.SetActive(false);

		int score = Actor.lastScore;

		for ( int i = 0 ; i < stars.Length ; i++) 
		{
			GameObject star = stars[i];
			Image img = star.GetComponent<Image>();
			float opacity = 0;
			// Star i is opaque only when the score is greater than i. A score of 2 lights stars 0
			// and 1 and sets every other star's alpha to 0.
			if(score > i)
					opacity = 1;
			img.color = new Color(img.color.r,img.color.g,img.color.b,opacity);
		}

		deathsLabel.GetComponent<Text>().text = "Deaths: " + deaths;

		mainLabel.GetComponent<Text>().text = "Level " + SceneManager.currentLevel + " completed";

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

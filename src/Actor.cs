using UnityEngine;

public class Actor : Mobility {

	public static int lastScore;

	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag != "Finish")
			return;

		// Three stars for a run with no death, one less for each death, never below one.
		lastScore = 3 - deaths;
		if (lastScore < 1)
			lastScore = 1;
		EndLevelController.deaths = deaths;

		// Keeps the level's best run.
		if (lastScore > PlayerPrefs.GetInt("level" + SceneManager.currentLevel))
			PlayerPrefs.SetInt("level" + SceneManager.currentLevel, lastScore);
	}

	public static int getCountOfScore () {
		int score = 0;
		for (int i = 1; i <= 40; i++)
			score += PlayerPrefs.GetInt("level" + i);
		return score;
	}
}

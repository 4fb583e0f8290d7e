using UnityEngine;

using UnityEngine.UI;

public class LevelButtonController : MonoBehaviour {

	public Sprite[] sprites;

	// Use this for initialization
	void Start () {
		// The button's own label holds its level number, so the label must be set to digits before
		// Start runs.
		int level = int.Parse(GetComponentInChildren<Text>().text);
		int star = PlayerPrefs.GetInt ("level"+level);

		// Clamps the stored star count to the last sprite index.
		if(star >= sprites.Length) star = sprites.Length -1;

		GetComponent<Image>().sprite = sprites[star];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

using UnityEngine.UI;

public class ScoreLabelController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Shows the star total across all levels.
		GetComponent<Text>().text = "* " + Actor.getCountOfScore();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

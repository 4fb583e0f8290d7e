/*
 * Builds the level-select grid on Start. It clones the icon prefab 40 times under this object,
 * picks each sprite from the star count stored in PlayerPrefs, and writes the total stars to the
 * score label.
 */
using UnityEngine;
using UnityEngine.UI;

public class GenerateLevelsButtons : MonoBehaviour {

	public GameObject icon;
	public Sprite[] images;
	public Sprite locked;
	int LEVEL_COUNT = 40;
	public GameObject scoreLabel;

	// Use this for initialization
	void Start () {

		if(icon == null)
			return;

		float y = 0;
		
		float x = 0;

		bool allZero = true;
		
		int score = 0;
		
		bool isLocked = false;
		for(int i = 1; i <=LEVEL_COUNT ; i++)
		{
			GameObject ic = (GameObject)Instantiate(icon);
			ic.transform.parent = gameObject.transform;

			if(isLocked)
			{
				ic.GetComponent<Image>().sprite = locked;
				ic.GetComponentInChildren<Text>().text = "";
				ic.GetComponentInChildren<Button>().enabled = false;
				continue;
			}

			ic.GetComponentInChildren<Text>().text = i+"";

			// The stars are read from the key "level" plus the level number, for example "level7".
			// A key that was never saved reads as 0.
			int star = PlayerPrefs.GetInt ("level"+i);

			// Clamps the value to the last sprite index so that images[star] stays in range.
			if(star > images.Length - 1)
			{
				Debug.Log(star);
				star = images.Length - 1;
			}


			if(star == 0)
				allZero = false;

			score +=star;


			ic.GetComponent<Image>().sprite = images[star];
			
			x+= 0.15f;
			
			if(i%5 == 0){
				y+=0.2f;
				x=0;
			}
			
			// allZero becomes false once any unlocked level has zero stars. After the next
			// multiple of eight, every later level is locked. For example, if level 3 has no
			// stars, levels 9 to 40 get the locked sprite, no number and a disabled button.
			if(i%8 ==0 && !allZero)
				isLocked = true;
			
		}
		
		scoreLabel.GetComponent<Text>().text = "* " + score;
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}

using UnityEngine;

public class ScaleAnimation : MonoBehaviour {

	public float delay;
	public float scale = 50;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		delay-=Time.deltaTime;

		// After the delay, scale falls by a factor of 1.5 each physics step, clamped at 1.
		if(delay <0)
			scale /=1.5f;

		if(scale <1)
			scale =1;
		
		GetComponent<RectTransform>().localScale = new Vector3(scale, scale, scale);
	}
}

using UnityEngine;

/// <summary>
/// Moves a hand toward the target set by DrawOn, jitters it there while anim builds up, then sends
/// it toward a point offset 60 units down and left from the main camera. The static instance points
/// to the most recently awakened hand.
/// </summary>
public class HandAnimation : MonoBehaviour {

	public float anim = 0;
	public float animation = 0;
	public Vector2 destination = new Vector2(0,0);
	public static HandAnimation instance;

	public bool run = true;

	public IAfterPlayerDeath callback;

	void Awake()
	{
		instance = this;
	}

	public void DrawOn(Vector2 position, IAfterPlayerDeath callback)
	{


		destination = position;
		run = true;
		this.callback = callback;
	}
		
	// Update is called once per frame
	void Update () {
		Anim();
	}

	void Anim()
	{



		// The direct approach at 100 units per second runs only while anim is below 0.1, that is,
		// until the hand first comes within 1 unit of the destination.
		if(anim < 0.1f && run)
		{

			transform.position = Vector3.MoveTowards (transform.position,destination,Time.deltaTime * 100f);

		}

		// Each frame spent within 1 unit adds 0.1. After about 25 such frames anim passes 2.5 and
		// run turns off.
		if(Vector3.Distance(transform.position,destination) < 1) 
		{

			anim += 0.1f;
		}



		if(anim > 2.5){
			
			run = false;
		}


		if(!run)
		{
			Vector2 cameraPosition = Camera.main.transform.position;

			transform.position =  Vector3.MoveTowards (transform.position,new Vector2(cameraPosition.x - 60,cameraPosition.y - 60),Time.deltaTime * 100f );
			// Resetting anim lets the next DrawOn start again with the fast approach.
			anim = 0;
			return;
		}


		Vector3 p = transform.position;
		
		float range = 0.5f;
		
		
		// Jitters x and y by up to 0.5 each frame and pins z at -2.
		transform.position = new Vector3(p.x + UnityEngine.Random.Range(-range,range),p.y + UnityEngine.Random.Range(-range,range),-2);



		transform.position = Vector3.MoveTowards (transform.position,destination,Time.deltaTime *10f);

	}

}

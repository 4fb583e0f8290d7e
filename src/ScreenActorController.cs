using UnityEngine;

/// <summary>
/// Turns on-screen button presses into movement. The Down and Up handlers set flags, and Update
/// calls Actor.Left or Actor.Right each frame for every held flag, so both directions can apply
/// together.
/// </summary>
public class ScreenActorController : MonoBehaviour {

	public bool isLeftPressed = false;
	public bool isRightPressed = false;

	
	// Update is called once per frame
	void Update () {
		if (isLeftPressed == true)
		{
			GetComponent<Actor>().Left();
		}
		if (isRightPressed == true)
		{
			GetComponent<Actor>().Right();
		}
	}

	public void onLeftDown()
	{
		isLeftPressed = true;
	}

	public void onRightDown()
	{
		isRightPressed = true;
	}

	public void onLeftUp()
	{
		isLeftPressed = false;
	}

	public void onRightUp()
	{
		isRightPressed = false;
	}


}

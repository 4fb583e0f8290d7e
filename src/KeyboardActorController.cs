using UnityEngine;

public class KeyboardActorController : MonoBehaviour {

	public Mobility mobility;

	// Update is called once per frame
	void Update () {
		// Keys are held, so each action repeats every frame while pressed.
		if (Input.GetKey ("space"))
		{
			mobility.Jump();
		}
		if (Input.GetKey ("d"))
		{
			mobility.Right();
		}
		if (Input.GetKey ("a"))
		{
			mobility.Left();
		}
	}
}

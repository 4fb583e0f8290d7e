using UnityEngine;

public class FollowingCamera : MonoBehaviour {

	public GameObject target;

	// Update is called once per frame
	void Update () {
		transform.position = new Vector3(target.transform.position.x, target.transform.position.y, transform.position.z);
	}
}

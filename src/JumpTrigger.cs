using UnityEngine;

/// <summary>
/// Sits on the player's feet; touching anything lets the player jump again.
/// </summary>
public class JumpTrigger : MonoBehaviour {

	Mobility mobility;

	public void injectMobility (Mobility mobility) {
		this.mobility = mobility;
	}

	void OnTriggerEnter2D (Collider2D other) {
		mobility.SetCanJump(true);
	}
}

using UnityEngine;

/// <summary>
/// Single-method callback. WeakGround implements it to reset itself after a player death.
/// </summary>
public interface IAfterPlayerDeath {
	void IAfterPlayerDeath();
}

using UnityEngine;

/// <summary>
/// Contract for objects that can toggle, turn on, turn off and reset to a default state.
/// </summary>
internal interface ISwitchable   {
	void Switch();
	void TurnOn();
	void TurnOff();
	void Default();

}

using UnityEngine;

/// <summary>
/// Calls the method named after an interface on every behaviour in the scene that implements it.
/// </summary>
public class GlobalEventService {

	public static void call (string eventName) {
		foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
		{
			if (behaviour.GetType().GetInterface(eventName) != null)
				behaviour.GetType().GetMethod(eventName).Invoke(behaviour, null);
		}
	}
}

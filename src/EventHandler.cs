/*
 * Empty abstract base class that MobilityEventHandler derives from.
 */
using UnityEngine;

public abstract class EventHandler
{
	
}

using UnityEngine;

/// <summary>
/// Holds sprite and object references for a player's animation. It adds no methods, so the
/// inherited event hooks stay empty.
/// </summary>
public class MobilityAnimatorController : MobilityEventHandler {



	public Sprite[] spritesFront;
	public Sprite[] spritesProfile;
	public Sprite deathSprite;
	public Sprite frontSprite;

	public GameObject animatorBody;
	public GameObject frontBody;

	public GameObject front;
	public GameObject profile;



}

using UnityEngine;

/// <summary>
/// Ground that fades after an Actor touches it. Contact starts a timer, the collider turns off
/// halfway through, and the alpha falls toward 0. IAfterPlayerDeath restores it.
/// </summary>
public class WeakGround : MonoBehaviour, IAfterPlayerDeath {
	
	public float animationLen = 3;
	public float animationProgress = 0;
	public bool animStarted = false;

	private SpriteRenderer renderer;


	// Use this for initialization
	void Start () {
		renderer = GetComponent<SpriteRenderer>();
	}

	void FixedUpdate () {
		if (animStarted)
			animationProgress += Time.deltaTime;
		
		// With animationLen 3, the collider turns off after 1.5 seconds, when the alpha has
		// dropped to 0.5.
		if (animationProgress > animationLen/2)
		    this.GetComponent<BoxCollider2D>().enabled = false;

        renderer.color = new Color(0.4f,0.4f,0.4f, (animationLen - animationProgress)/animationLen);
	}

	void OnCollisionEnter2D(Collision2D coll)
	{
		Actor actor =coll.gameObject.GetComponent<Actor>();
		if (actor == null)
		    return;

		animStarted = true;
	}

    /// <summary>
    /// Resets the timer and re-enables the collider so the ground is solid again after a death.
    /// </summary>
    public void IAfterPlayerDeath()
    {
        animationProgress = 0;
        animStarted = false;
        GetComponent<BoxCollider2D>().enabled = true;
    }
}

using UnityEngine;
using System;


/// <summary>
/// Drives a player body. Left, Right and Jump change the velocity field, Update writes that field
/// into the Rigidbody2D and applies friction, and Kill starts a two-second death phase that ends in
/// Respawn. Each action is also broadcast by name through an EventManager built from the
/// eventHandlers type names. Start must run before any other member, because it creates rigidBody
/// and eventManager.
/// </summary>
public class Mobility : MonoBehaviour {

	public float movmentSpeed = 8;
	public float jumpPower = 25;
	public int Jumps = 1;
	public int deaths;
	public float friction = 5;
	
	protected Vector3 startPosition;
	protected float velocity = 0;
	protected bool canJump = true;
	
	protected int JumpCount = 1;
	protected bool keyPressed = false;
	
	protected bool enableMovment = true;
	
	public string[] eventHandlers;

	public EventManager<MobilityEventHandler> eventManager;

	public GameObject jumpCollider;
	
	public float deadAnimartionStep = 0;
	public bool deadAnimartion = false;
	
	
	protected Rigidbody2D rigidBody;
	protected bool moved = false;
	
	// Use this for initialization
	protected void Start () {

		// Gives the jump collider this Mobility, which allows SetCanJump to be called from
		// outside.
		jumpCollider.GetComponent<JumpTrigger>().injectMobility(this);
		eventManager = new EventManager<MobilityEventHandler>(eventHandlers);
		rigidBody = GetComponent<Rigidbody2D>();
		JumpCount = Jumps;
		startPosition = transform.position;
		
		
	}
	
	// Update is called once per frame
	public void Update ()
	{
		eventManager.Call("OnUpdate",this);

		deadAnimartionStep += Time.deltaTime;
		
		// deadAnimartionStep grows every frame, but Kill resets it to 0. As a result, Respawn runs
		// about 2 seconds after a death.
		if(deadAnimartionStep > 2 && deadAnimartion == true)
		{
			Respawn();
			deadAnimartion = false;
		}

		// Resets the rotation every frame so the body stays upright.
		gameObject.transform.eulerAngles = new Vector3(0,0,0);
		
		// Horizontal speed comes from the velocity field, while vertical speed is left to physics.
		rigidBody.velocity = new Vector2(velocity,rigidBody.velocity.y);
		
		// moved is set by Left or Right earlier in the frame. With friction 5, a velocity of 12
		// becomes 7, then 2, then snaps to 0.
		if(!moved)
		{
			eventManager.Call("OnStay",this);
			velocity -=Math.Sign(velocity) * friction;
			if(Math.Abs(velocity) <= friction)
				velocity = 0;
		}
		
		// Cleared so that the next frame brakes unless input arrives again.
		moved = false;
	}
	
	//Actions 
	public void Left()
	{
		if (IsFreeze() || deadAnimartion)
			return;
		
		moved = true;
		
		eventManager.Call("OnMoveLeft",this);
		gameObject.transform.eulerAngles = new Vector3(0,0,0);
		
		// Each call adds 3 until the speed reaches movmentSpeed, so it can overshoot. With a speed
		// of 8, the velocity goes 0, -3, -6, -9.
		if(-velocity < movmentSpeed){
			velocity = velocity - 3;
		}
	}
	
	
	public void Right()
	{
		
		if (IsFreeze() || deadAnimartion)
			return;
		
		moved = true;
		
		eventManager.Call("OnMoveRight",this);
		gameObject.transform.eulerAngles = new Vector3(0,0,0);
		
		if(velocity < movmentSpeed){
			velocity = velocity + 3;
		}
	}
	
	public void Jump()
	{
		// While canJump is set, the air-jump count is refilled to Jumps.
		if(canJump)
			JumpCount = Jumps;
		
		if (GetComponent<Rigidbody2D>().isKinematic)
			return;
		
		// With Jumps at 1, a jump from the ground sets canJump false and the count to 0. No
		// further jump is possible until SetCanJump(true).
		if(canJump || JumpCount >= 1)
		{
			eventManager.Call("OnJump",this);
			JumpCount --;
			rigidBody.velocity = new Vector2(rigidBody.velocity.x, jumpPower);
			canJump = false;
		}
		
	}
	
	public void Kill()
	{

		deaths ++;
		eventManager.Call("OnDeath",this);
		// A float upward bounce of two thirds of jumpPower: 25 gives about 16.7.
		rigidBody.velocity = new Vector2(0, jumpPower *200/300) ;
		// With the collider off the body falls through the level, and the camera stops following
		// it.
		GetComponent<CircleCollider2D>().enabled = false;
		Camera.main.GetComponent<FollowingCamera>().enabled =false;
		enableMovment = false;
		deadAnimartion = true;
		deadAnimartionStep = 0;
		GlobalEventService.call("IAfterPlayerDeath");
	}
	
	public void Respawn()
	{
		eventManager.Call("OnRespawn",this);
		
		// Ads.Show counts every respawn, so an ad can appear on every tenth respawn.
		Ads.Show();
		
		transform.position = startPosition;
		Camera.main.GetComponent<FollowingCamera>().enabled =true;
		GetComponent<CircleCollider2D>().enabled = true;
		rigidBody.velocity = new Vector2(0,0);
		enableMovment = true;
	}
	
	public void AddVelocity(float x, float y)
	{
		// Ignored during the death phase until Respawn sets enableMovment again.
		if(enableMovment){
			velocity = velocity +x ;
			rigidBody.velocity = new Vector2(velocity,rigidBody.velocity.y + y) ;
		}
	}

	/// <summary>
	/// Freeze makes the body kinematic and Unfreeze makes it non-kinematic, and IsFreeze reports
	/// kinematic.
	/// </summary>
	public void Freeze()
	{
		GetComponent<Rigidbody2D>().isKinematic =true;
	}
	
	public void Unfreeze()
	{
		GetComponent<Rigidbody2D>().isKinematic =false;
	}
	
	public bool IsFreeze()
	{
		return GetComponent<Rigidbody2D>().isKinematic;
	}
	
	public void SetCanJump(bool canJump)
	{
		this.canJump = canJump;
	}
	
	
}

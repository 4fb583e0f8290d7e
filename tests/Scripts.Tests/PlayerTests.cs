using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The level as examples/Play joins it: the player with its feet, the main camera, a weak ground.
/// </summary>
public class PlayerTests {

	GameObject player = new GameObject("Player");
	GameObject feet = new GameObject("Feet");
	GameObject camera = new GameObject("Main Camera");
	GameObject ground = new GameObject("WeakGround");
	Rigidbody2D body;
	Actor actor;

	public PlayerTests () {
		Time.deltaTime = 0.1f;
		PlayerPrefs.DeleteAll();
		feet.transform.parent = player.transform;
		feet.AddComponent<JumpTrigger>();
		body = player.AddComponent<Rigidbody2D>();
		player.AddComponent<CircleCollider2D>();
		KeyboardActorController keyboard = player.AddComponent<KeyboardActorController>();
		player.AddComponent<ScreenActorController>();
		actor = player.AddComponent<Actor>();
		actor.eventHandlers = new string[] { "MobilityAnimatorController" };
		actor.jumpCollider = feet;
		keyboard.mobility = actor;
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<FollowingCamera>().target = player;
		ground.AddComponent<SpriteRenderer>();
		ground.AddComponent<BoxCollider2D>();
		ground.AddComponent<WeakGround>();
		foreach (GameObject o in new GameObject[] { player, feet, camera, ground })
			o.SendMessage("Start");
	}

	void Frames (int count, params string[] keys) {
		Input.held = new HashSet<string>(keys);
		for (int i = 0; i < count; i++) {
			player.SendMessage("Update");
			camera.SendMessage("Update");
			ground.SendMessage("FixedUpdate");
			Vector3 p = player.transform.position;
			player.transform.position = new Vector3(p.x + body.velocity.x * Time.deltaTime, p.y + body.velocity.y * Time.deltaTime, p.z);
		}
	}

	[Fact]
	public void KeysRunUpToTheSpeedAndFrictionStops () {
		actor.movmentSpeed = 11;
		Frames(5, "d");
		Assert.Equal(12, body.velocity.x);
		Assert.Equal(4.2f, player.transform.position.x, 3);
		Frames(2);
		Assert.Equal(7, body.velocity.x);
		Frames(1);
		Assert.Equal(0, body.velocity.x);
		Frames(1, "a");
		Assert.Equal(-3, body.velocity.x);
	}

	[Fact]
	public void ScreenButtonMovesWhileHeld () {
		player.SendMessage("onLeftDown");
		Frames(2);
		Assert.Equal(-6, body.velocity.x);
		player.SendMessage("onLeftUp");
		Frames(2);
		Assert.Equal(0, body.velocity.x);
		Assert.True(player.transform.position.x < 0);
	}

	[Fact]
	public void JumpsOnceUntilTheFeetTouchGround () {
		Frames(1, "space");
		Assert.Equal(25, body.velocity.y);
		body.velocity = new Vector2(0, 0);
		Frames(1, "space");
		Assert.Equal(0, body.velocity.y);
		feet.SendMessage("OnTriggerEnter2D", ground.GetComponent<BoxCollider2D>());
		Frames(1, "space");
		Assert.Equal(25, body.velocity.y);
	}

	[Fact]
	public void FrozenBodyIgnoresJumpsAndKeysUntilUnfrozen () {
		actor.Freeze();
		Frames(1, "space", "d");
		Assert.Equal(0, body.velocity.y);
		Assert.Equal(0, body.velocity.x);
		actor.Unfreeze();
		Frames(1, "space");
		Assert.Equal(25, body.velocity.y);
	}

	[Fact]
	public void KillRespawnsAtTheStartAfterTwoSecondsAndResetsWeakGround () {
		ground.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = player });
		Frames(16);
		player.SendMessage("Kill");
		Assert.Equal(1, actor.deaths);
		Assert.False(camera.GetComponent<FollowingCamera>().enabled);
		Assert.True(ground.GetComponent<BoxCollider2D>().enabled);
		Assert.False(ground.GetComponent<WeakGround>().animStarted);
		Frames(19);
		Assert.False(player.GetComponent<CircleCollider2D>().enabled);
		Assert.True(player.transform.position.y > 0);
		Frames(1);
		Assert.True(player.GetComponent<CircleCollider2D>().enabled);
		Assert.Equal(new Vector3(0, 0, 0), player.transform.position);
		Assert.Equal(new Vector3(0, 0, -10), camera.transform.position);
	}

	[Fact]
	public void CameraFollowsThePlayerKeepingItsDepth () {
		player.transform.position = new Vector3(4, 2, 0);
		camera.SendMessage("Update");
		Assert.Equal(new Vector3(4, 2, -10), camera.transform.position);
	}

	[Fact]
	public void WeakGroundCrumblesUnderAnActorOnly () {
		BoxCollider2D collider = ground.GetComponent<BoxCollider2D>();
		ground.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = camera });
		Frames(20);
		Assert.True(collider.enabled);
		Assert.Equal(1, ground.GetComponent<SpriteRenderer>().color.a);
		ground.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = player });
		Frames(14);
		Assert.True(collider.enabled);
		Assert.Equal(0.53f, ground.GetComponent<SpriteRenderer>().color.a, 2);
		Frames(2);
		Assert.False(collider.enabled);
	}

	[Fact]
	public void MobilityEventsReachTheHandlersAndAnUnknownEventFails () {
		foreach (string name in new string[] { "OnUpdate", "OnStay", "OnMoveLeft", "OnMoveRight", "OnJump", "OnDeath", "OnRespawn" })
			actor.eventManager.Call(name, actor);
		Assert.Throws<NullReferenceException>(() => actor.eventManager.Call("OnFly", actor));
	}

	[Fact]
	public void FinishStoresThreeStarsForARunWithNoDeath () {
		GameObject finish = new GameObject("Finish");
		finish.tag = "Finish";
		SceneManager.currentLevel = 4;
		player.SendMessage("OnTriggerEnter2D", finish.AddComponent<BoxCollider2D>());
		Assert.Equal(3, Actor.lastScore);
		Assert.Equal(3, PlayerPrefs.GetInt("level4"));
		Assert.Equal(0, EndLevelController.deaths);
	}

	[Fact]
	public void FinishTakesAStarADeathKeepsTheBestAndIgnoresOtherObjects () {
		GameObject finish = new GameObject("Finish");
		finish.tag = "Finish";
		BoxCollider2D line = finish.AddComponent<BoxCollider2D>();
		SceneManager.currentLevel = 4;
		PlayerPrefs.SetInt("level4", 2);
		actor.deaths = 1;
		player.SendMessage("OnTriggerEnter2D", line);
		Assert.Equal(2, Actor.lastScore);
		Assert.Equal(1, EndLevelController.deaths);
		actor.deaths = 5;
		player.SendMessage("OnTriggerEnter2D", line);
		Assert.Equal(1, Actor.lastScore);
		Assert.Equal(2, PlayerPrefs.GetInt("level4"));
		player.SendMessage("OnTriggerEnter2D", ground.GetComponent<BoxCollider2D>());
		Assert.Equal(1, Actor.lastScore);
		Assert.Equal(5, EndLevelController.deaths);
	}
}

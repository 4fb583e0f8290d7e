using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds the level from the project's components, plays one frame a line
/// of standard input, shows the level-end screen on finish and the menus at the end of input.
/// </summary>
public class Program {

	static void Main (string[] args) {
		SceneManager.currentLevel = args.Length > 0 ? int.Parse(args[0]) : 1;
		Screen.width = args.Length > 1 ? int.Parse(args[1]) : 1680;
		Time.deltaTime = 0.1f;

		GameObject player = new GameObject("Player");
		GameObject feet = new GameObject("Feet");
		feet.transform.parent = player.transform;
		feet.AddComponent<JumpTrigger>();
		Rigidbody2D body = player.AddComponent<Rigidbody2D>();
		player.AddComponent<CircleCollider2D>();
		KeyboardActorController keyboard = player.AddComponent<KeyboardActorController>();
		player.AddComponent<ScreenActorController>();
		Actor actor = player.AddComponent<Actor>();
		actor.eventHandlers = new string[] { "MobilityAnimatorController" };
		actor.jumpCollider = feet;
		keyboard.mobility = actor;

		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<FollowingCamera>().target = player;

		GameObject ground = new GameObject("WeakGround");
		ground.AddComponent<SpriteRenderer>();
		BoxCollider2D groundCollider = ground.AddComponent<BoxCollider2D>();
		ground.AddComponent<WeakGround>();

		GameObject finish = new GameObject("Finish");
		finish.tag = "Finish";
		finish.AddComponent<BoxCollider2D>();

		GameObject hand = new GameObject("Hand");
		hand.AddComponent<HandAnimation>();

		GameObject services = new GameObject("Services");
		services.AddComponent<Ads>();
		services.AddComponent<QcStat>();

		GameObject[] level = { player, feet, camera, ground, finish, hand, services };
		Send(level, "Start");

		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Input.held.Clear();
			for (int i = 0; i < words.Length; i++) {
				if (words[i] == "a" || words[i] == "d" || words[i] == "space")
					Input.held.Add(words[i]);
				else if (words[i] == "land") {
					feet.SendMessage("OnTriggerEnter2D", groundCollider);
					ground.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = player });
				}
				else if (words[i] == "finish")
					player.SendMessage("OnTriggerEnter2D", finish.GetComponent<BoxCollider2D>());
				else if (words[i] == "hand" && i + 2 < words.Length) {
					HandAnimation.instance.DrawOn(new Vector2(float.Parse(words[i + 1]), float.Parse(words[i + 2])), null);
					i += 2;
				}
				else
					player.SendMessage(words[i]);
			}

			Send(level, "Update");
			Send(level, "FixedUpdate");
			// The only physics: each body moves by its velocity.
			Vector3 p = player.transform.position;
			player.transform.position = new Vector3(p.x + body.velocity.x * Time.deltaTime, p.y + body.velocity.y * Time.deltaTime, p.z);

			Console.WriteLine(line + " | player " + player.transform.position + " velocity " + body.velocity + " deaths " + actor.deaths
				+ " | camera " + camera.transform.position + " | ground " + (groundCollider.enabled ? "solid" : "gone") + " | hand " + hand.transform.position);
			if (Array.IndexOf(words, "finish") >= 0)
				ShowEndScreen();
		}
		ShowMenus();
	}

	static void Send (GameObject[] objects, string message) {
		foreach (GameObject o in objects)
			if (o.activeSelf)
				o.SendMessage(message);
	}

	static GameObject Label (string name, Transform parent) {
		GameObject label = new GameObject(name);
		label.transform.parent = parent;
		label.AddComponent<Text>();
		return label;
	}

	static void ShowEndScreen () {
		GameObject screen = new GameObject("EndLevel");
		EndLevelController end = screen.AddComponent<EndLevelController>();
		end.stars = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			end.stars[i] = new GameObject("Star" + i);
			end.stars[i].AddComponent<Image>();
		}
		end.mainLabel = Label("Title", null);
		ScaleAnimation scale = end.mainLabel.AddComponent<ScaleAnimation>();
		end.deathsLabel = Label("Deaths", null);
		end.timeLabel = Label("Time", null);
		end.nextLevelButton = new GameObject("Next");
		end.nextLevelButton.AddComponent<Button>();
		screen.SendMessage("Start");
		for (int i = 0; i < 10; i++)
			end.mainLabel.SendMessage("FixedUpdate");

		string stars = "";
		foreach (GameObject star in end.stars)
			stars += star.GetComponent<Image>().color.a == 1 ? "*" : ".";
		Console.WriteLine("== " + end.mainLabel.GetComponent<Text>().text + " (scale " + scale.scale.ToString("0.##") + ") | "
			+ end.deathsLabel.GetComponent<Text>().text + " | stars " + stars + " | next level " + (end.nextLevelButton.activeSelf ? "shown" : "hidden"));
	}

	static void ShowMenus () {
		GameObject chapters = new GameObject("Chapters");
		GridLayoutGroup chapterGrid = chapters.AddComponent<GridLayoutGroup>();
		chapters.AddComponent<ChapterController>().grid = chapters;
		chapters.SendMessage("Start");
		Console.Write("== Chapters: grid padding " + chapterGrid.padding.left + "/" + chapterGrid.padding.right + " cell " + chapterGrid.cellSize + " spacing " + chapterGrid.spacing + " |");
		foreach (int scoreRequired in new int[] { 0, 3, 30 }) {
			GameObject chapter = new GameObject("Chapter");
			chapter.transform.parent = chapters.transform;
			chapter.AddComponent<Image>();
			Button button = chapter.AddComponent<Button>();
			Label("Label", chapter.transform);
			chapter.AddComponent<ChapterButtonController>().scoreRequired = scoreRequired;
			chapter.SendMessage("Start");
			Console.Write(" " + chapter.GetComponentInChildren<Text>().text + (button.enabled ? "" : " (locked)") + " |");
		}
		GameObject total = Label("Total", null);
		total.AddComponent<ScoreLabelController>();
		total.SendMessage("Start");
		Console.WriteLine(" " + total.GetComponent<Text>().text);

		Sprite[] starSprites = new Sprite[4];
		for (int i = 0; i < 4; i++)
			starSprites[i] = new Sprite { name = "stars" + i };
		GameObject icon = new GameObject("Icon");
		icon.AddComponent<Image>();
		icon.AddComponent<Button>();
		Label("Number", icon.transform);

		GameObject levels = new GameObject("Levels");
		GridLayoutGroup levelGrid = levels.AddComponent<GridLayoutGroup>();
		levels.AddComponent<GridCellAdjuster>();
		GenerateLevelsButtons generator = levels.AddComponent<GenerateLevelsButtons>();
		generator.icon = icon;
		generator.images = starSprites;
		generator.locked = new Sprite { name = "locked" };
		generator.scoreLabel = Label("LevelsTotal", null);
		levels.SendMessage("Start");
		Console.WriteLine("== Levels: grid cell " + levelGrid.cellSize + " spacing " + levelGrid.spacing + " | " + generator.scoreLabel.GetComponent<Text>().text);
		foreach (Image image in UnityEngine.Object.FindObjectsOfType<Image>())
			if (image.transform.parent == levels.transform)
				Console.Write(" " + image.GetComponentInChildren<Text>().text + "=" + image.sprite.name);
		Console.WriteLine();

		Console.Write("== Level buttons:");
		for (int level = 1; level <= 3; level++) {
			GameObject button = new GameObject("LevelButton");
			Image image = button.AddComponent<Image>();
			Label("Number", button.transform).GetComponent<Text>().text = level + "";
			button.AddComponent<LevelButtonController>().sprites = starSprites;
			button.SendMessage("Start");
			Console.Write(" " + level + ":" + image.sprite.name);
		}
		Console.WriteLine();
	}
}

using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The level-end screen and the menus, built as examples/Play builds them.
/// </summary>
public class ScreenTests {

	Sprite[] stars = { new Sprite(), new Sprite(), new Sprite(), new Sprite() };

	public ScreenTests () {
		PlayerPrefs.DeleteAll();
		Time.deltaTime = 0.1f;
	}

	static Text Label (Transform parent) {
		GameObject label = new GameObject("Label");
		label.transform.parent = parent;
		return label.AddComponent<Text>();
	}

	static EndLevelController EndScreen (int level, int score) {
		SceneManager.currentLevel = level;
		Actor.lastScore = score;
		GameObject screen = new GameObject("EndLevel");
		EndLevelController end = screen.AddComponent<EndLevelController>();
		end.stars = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			end.stars[i] = new GameObject("Star");
			end.stars[i].AddComponent<Image>();
		}
		end.mainLabel = Label(null).gameObject;
		end.deathsLabel = Label(null).gameObject;
		end.nextLevelButton = new GameObject("Next");
		screen.SendMessage("Start");
		return end;
	}

	[Fact]
	public void EndScreenShowsTheLevelDeathsStarsAndHidesNextOnEveryTenthLevel () {
		EndLevelController.deaths = 1;
		EndLevelController end = EndScreen(3, 2);
		Assert.Equal("Level 3 completed", end.mainLabel.GetComponent<Text>().text);
		Assert.Equal("Deaths: 1", end.deathsLabel.GetComponent<Text>().text);
		Assert.Equal(new float[] { 1, 1, 0 }, Array.ConvertAll(end.stars, star => star.GetComponent<Image>().color.a));
		Assert.True(end.nextLevelButton.activeSelf);
		Assert.False(EndScreen(10, 3).nextLevelButton.activeSelf);
	}

	[Fact]
	public void LevelSelectNumbersClampsAndLocksAfterAnEmptyLevel () {
		for (int i = 1; i <= 9; i++)
			PlayerPrefs.SetInt("level" + i, 1);
		PlayerPrefs.SetInt("level3", 9);
		PlayerPrefs.SetInt("level20", 3);
		GameObject icon = new GameObject("Icon");
		icon.AddComponent<Image>();
		icon.AddComponent<Button>();
		Label(icon.transform);
		GameObject levels = new GameObject("Levels");
		GenerateLevelsButtons generator = levels.AddComponent<GenerateLevelsButtons>();
		generator.icon = icon;
		generator.images = stars;
		generator.locked = new Sprite();
		generator.scoreLabel = Label(null).gameObject;
		levels.SendMessage("Start");

		List<Image> icons = new List<Image>();
		foreach (Image image in UnityEngine.Object.FindObjectsOfType<Image>())
			if (image.transform.parent == levels.transform)
				icons.Add(image);
		Assert.Equal(40, icons.Count);
		Assert.Equal("1", icons[0].GetComponentInChildren<Text>().text);
		Assert.Same(stars[1], icons[0].sprite);
		Assert.Same(stars[3], icons[2].sprite);
		Assert.Equal("16", icons[15].GetComponentInChildren<Text>().text);
		Assert.Same(stars[0], icons[15].sprite);
		Assert.Same(generator.locked, icons[16].sprite);
		Assert.Equal("* 11", generator.scoreLabel.GetComponent<Text>().text);
	}

	[Fact]
	public void LevelButtonShowsItsStoredStarsClamped () {
		PlayerPrefs.SetInt("level2", 7);
		GameObject button = new GameObject("LevelButton");
		Image image = button.AddComponent<Image>();
		Label(button.transform).text = "2";
		button.AddComponent<LevelButtonController>().sprites = stars;
		button.SendMessage("Start");
		Assert.Same(stars[3], image.sprite);
	}

	GameObject Chapter (Transform grid, int scoreRequired) {
		GameObject chapter = new GameObject("Chapter");
		chapter.transform.parent = grid;
		chapter.AddComponent<Image>();
		chapter.AddComponent<Button>();
		Label(chapter.transform);
		chapter.AddComponent<ChapterButtonController>().scoreRequired = scoreRequired;
		chapter.SendMessage("Start");
		return chapter;
	}

	[Fact]
	public void ChaptersLockAboveTheStarTotalOnAGridSizedForTheScreen () {
		PlayerPrefs.SetInt("level1", 3);
		PlayerPrefs.SetInt("level40", 2);
		PlayerPrefs.SetInt("level41", 3);
		Screen.width = 840;
		GameObject grid = new GameObject("Chapters");
		GridLayoutGroup layout = grid.AddComponent<GridLayoutGroup>();
		grid.AddComponent<ChapterController>().grid = grid;
		grid.SendMessage("Start");
		Assert.Equal(225, layout.padding.left);
		Assert.Equal(new Vector2(400, 400), layout.cellSize);
		Assert.Equal(new Vector2(100, 100), layout.spacing);

		GameObject open = Chapter(grid.transform, 5);
		GameObject closed = Chapter(grid.transform, 6);
		Assert.Equal("start", open.GetComponentInChildren<Text>().text);
		Assert.True(open.GetComponent<Button>().enabled);
		Assert.Equal("6*", closed.GetComponentInChildren<Text>().text);
		Assert.False(closed.GetComponent<Button>().enabled);
		Assert.False(closed.GetComponent<Image>().enabled);

		Text total = Label(null);
		total.gameObject.AddComponent<ScoreLabelController>();
		total.gameObject.SendMessage("Start");
		Assert.Equal("* 5", total.text);
	}

	[Fact]
	public void GridCellsAreANinthOfTheScreen () {
		Screen.width = 900;
		GameObject grid = new GameObject("Levels");
		GridLayoutGroup layout = grid.AddComponent<GridLayoutGroup>();
		grid.AddComponent<GridCellAdjuster>();
		grid.SendMessage("Start");
		Assert.Equal(new Vector2(100, 100), layout.cellSize);
		Assert.Equal(new Vector2(13, 13), layout.spacing);
	}

	[Fact]
	public void ScaleFallsAfterTheDelayDownToOne () {
		GameObject title = new GameObject("Title");
		title.AddComponent<ScaleAnimation>().delay = 0.15f;
		title.SendMessage("FixedUpdate");
		Assert.Equal(50, title.transform.localScale.x);
		title.SendMessage("FixedUpdate");
		Assert.Equal(50 / 1.5f, title.transform.localScale.x, 3);
		for (int i = 0; i < 10; i++)
			title.SendMessage("FixedUpdate");
		Assert.Equal(new Vector3(1, 1, 1), title.transform.localScale);
	}

	[Fact]
	public void HandTravelsToThePositionAndHovers () {
		GameObject hand = new GameObject("Hand");
		hand.AddComponent<HandAnimation>();
		HandAnimation.instance.DrawOn(new Vector2(12, 3), null);
		for (int i = 0; i < 10; i++) {
			hand.SendMessage("Update");
			Vector3 p = hand.transform.position;
			Assert.True(i < 2 || Vector3.Distance(new Vector2(p.x, p.y), new Vector2(12, 3)) < 1.5f);
		}
	}
}

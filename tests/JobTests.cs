using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time: the engine stand-in's state is static.
public class JobTests {
	/// <summary>
	/// The name goes to both the object and its component, which lets the trigger test tell "Enemy"
	/// from "NinjaPlayer".
	/// </summary>
	static T Make<T>(string name = "object") where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>
	/// Replaces the console writer, so lines printed before this call, such as "Loaded scene", are
	/// not in the result.
	/// </summary>
	static StringWriter Capture() {
		var output = new StringWriter();
		Console.SetOut(output);
		return output;
	}

	/// <summary>
	/// In each level the values 0.01 apart bracket the point where passing starts: 166.15 in level1
	/// stays, while 166.16 unlocks sahne2. A null key means nothing may change.
	/// </summary>
	[Theory]
	[InlineData("level1", 166.15f, null)]
	[InlineData("level1", 166.16f, "sahne2")]
	[InlineData("level2", 261.39f, "sahne3")]
	[InlineData("level3", 261.31f, null)]
	[InlineData("level3", 261.32f, "sahne4")]
	public void PassingTheFinishUnlocksTheNextLevelAndLoadsTheMenu(string level, float x, string unlocked) {
		// The level set here decides which key the test expects to be unlocked.
		Application.LoadLevel(level);
		var player = Make<finishScript>("NinjaPlayer");
		player.gameObject.SendMessage("Start");
		player.transform.position.x = x;
		// Capture starts after Start, so only what Update prints is checked.
		var output = Capture();
		player.gameObject.SendMessage("Update");
		Assert.Equal(unlocked == null ? level : "levelMenu", Application.loadedLevelName);
		if (unlocked == null) Assert.DoesNotContain("Saved", output.ToString());
		else Assert.Contains(unlocked + "=1", output.ToString());
	}

	[Fact]
	public void OnlyTheNinjaPlayerEnteringTheTriggerReturnsToTheMainMenu() {
		Application.LoadLevel("level1");
		var trigger = Make<LevelManager2>().gameObject;
		trigger.SendMessage("OnTriggerEnter2D", Make<Collider2D>("Enemy"));
		Assert.Equal("level1", Application.loadedLevelName);
		trigger.SendMessage("OnTriggerEnter2D", Make<Collider2D>("NinjaPlayer"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void PressingPauseStopsTimeAndSoundAndShowsAnAdAndPressingAgainResumes() {
		var button = Make<SpriteRenderer>();
		var pauser = button.gameObject.AddComponent<pause>();
		pauser.ButtonEnabledSprite = button;
		pauser.ColorON = new Color(1, 0, 0);
		pauser.ColorOFF = new Color(1, 1, 1);
		pauser.pausePlane = new GameObject("pausePlane");
		pauser.gameObject.SendMessage("Awake");
		Assert.False(pauser.pausePlane.activeSelf);
		// Setting 0.5 rather than 1 lets the second press show that the earlier time scale comes
		// back, not a fixed 1.
		Time.timeScale = 0.5f;
		var output = Capture();
		pauser.OnPress_IE();
		// Comparing tuples checks time scale, volume, plane and button colour in one assertion.
		Assert.Equal((0f, 0f, true, pauser.ColorON), (Time.timeScale, AudioListener.volume, pauser.pausePlane.activeSelf, button.color));
		Assert.Contains("Ad shown", output.ToString());
		pauser.OnPress_IE();
		Assert.Equal((0.5f, 1f, false, pauser.ColorOFF), (Time.timeScale, AudioListener.volume, pauser.pausePlane.activeSelf, button.color));
	}

	[Fact]
	public void ThePauseImageFollowsTheTimeScale() {
		var shower = Make<showpause>();
		shower.pausImage = new GameObject("pausImage");
		shower.gameObject.SendMessage("Start");
		Assert.False(shower.pausImage.activeSelf);
		Time.timeScale = 0;
		shower.gameObject.SendMessage("Update");
		Assert.True(shower.pausImage.activeSelf);
		Time.timeScale = 1;
		shower.gameObject.SendMessage("Update");
		Assert.False(shower.pausImage.activeSelf);
	}

	[Fact]
	public void AnOddCdtShowsAnAdAndPausesAnEvenOneDoesNot() {
		var ads = Make<sampleads>();
		ads.gamePaused1 = Make<pause>();
		ads.gameObject.SendMessage("Start");
		var output = Capture();
		// The pause component never received Awake, so its cdt keeps its default value here.
		ads.gameObject.SendMessage("Update");
		Assert.DoesNotContain("Ad shown", output.ToString());
		Assert.False(ads.gamePaused1.isPaused);
		ads.gamePaused1.cdt = 1;
		ads.gameObject.SendMessage("Update");
		ads.gameObject.SendMessage("Update");
		// One "Ad shown" splits the text into 2 parts, so two Updates still give a single ad.
		Assert.Equal(2, output.ToString().Split("Ad shown").Length); // One ad, not one a frame.
		Assert.True(ads.gamePaused1.isPaused);
	}

	[Fact]
	public void TheStartButtonLoadsTheSceneOfItsBuildIndex() {
		// The int overload of LoadLevel sets only loadedLevel, never the level name.
		Make<startButton>().LoadScene(2);
		Assert.Equal(2, Application.loadedLevel);
	}
}

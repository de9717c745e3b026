/*
 * Drives the game through Host as a player would, reading what the last frame drew from GUI.drawn
 * and what was printed from captured console output. The constructor resets the static state the
 * scripts share and calls Host.Start, so each test begins on the menu scene with nothing saved. A
 * click takes two frames. The click command's frame lets a control take it, and the wait 0 that
 * follows draws the screen it opened, since a behaviour enabled during OnGUI first draws in the
 * next frame.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example host's scenes and commands, as a player would. The engine's
/// state is static, so the tests run one at a time.
/// </summary>
public class GameTests
{
	private readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		// Each test gets a fresh writer, so Printed counts only this test's lines.
		Console.SetOut(output);
		// The scripts' state is static and outlives a test, so it is reset before Host.Start
		// rebuilds the menu scene.
		PlayerPrefs.saved.Clear();
		Time.timeScale = 1f;
		Level.map = 0;
		Level.currentLevel = 0;
		MainMenu.chooseLevel = false;
		Screen.width = 1280;
		Screen.height = 720;
		Host.Start();
	}

	/// <summary>Clicks a point, then runs a frame so that the screen it leads to is drawn.</summary>
	private static void ClickAt(float x, float y)
	{
		// The cast truncates: a point at 412.5 is sent as 412.
		Host.Run($"click {(int)x} {(int)y}");
		Host.Run("wait 0");
	}

	/// <summary>
	/// One pixel in from the rect's corner, inside it since Contains takes the left and top edges;
	/// the first control drawn with that text is used.
	/// </summary>
	private static void Click(string text) => ClickAt(Control(text).rect.x + 1, Control(text).rect.y + 1);

	/// <summary>Clicks the slider that far along it: the middle is 0.75 between 0.5 and 1.</summary>
	private static void ClickSlider(float fraction) => ClickAt(Control(null).rect.x + Control(null).rect.width * fraction, Control(null).rect.y + 1);

	/// <summary>
	/// Throws, failing the test, when the last frame drew no control with that text.
	/// </summary>
	private static Drawn Control(string text) => GUI.drawn.First(d => d.text == text);

	private static bool Shown(string text) => GUI.drawn.Any(d => d.text == text);

	/// <summary>
	/// The last Box drawn, which on the carousel is its map caption.
	/// </summary>
	private static string Caption() => GUI.drawn.Last(d => d.kind == "Box").text;

	private static bool On<T>(string objectName) where T : Behaviour => Host.Get<T>(objectName).enabled;

	/// <summary>
	/// Counts matches in all output since the constructor, the text taken literally.
	/// </summary>
	private int Printed(string text) => Regex.Matches(output.ToString(), Regex.Escape(text)).Count;

	[Fact]
	public void MainMenuOpensTheCarouselAndOptionsAndChooseLevelReturnsToTheCarousel()
	{
		Click("Play");
		Assert.Equal("Mountain", Caption());
		// Escape on the carousel goes back to the main menu.
		Host.Run("key Escape");
		Click("Options");
		Assert.True(Shown("Steering Mode"));
		Host.Run("load 1");
		Host.Run("key Escape");
		Click("Choose Level");
		Assert.Equal("Mountain", Caption());
	}

	[Fact]
	public void CarouselWrapsThroughItsPagesAndPicksAMap()
	{
		Click("Play");
		// Each step reads the caption before clicking >, so eleven clicks record all eleven pages
		// and end back on Mountain.
		string[] captions = Enumerable.Range(0, 11).Select(i => { string caption = Caption(); Click(">"); return caption; }).ToArray();
		Assert.Equal(new[] { "Mountain", "Quarry", "Countryside", "Tow Truck", "Army Missions", "Industry", "Village", "Garbage", "Free Ride", "Street Clean", "Snow Clean" }, captions);
		Assert.Equal("Mountain", Caption());
		Click("<");
		Assert.Equal("Snow Clean", Caption());
		Click("mapSnow");
		Assert.Equal(10, Level.map);
		Assert.True(On<LevelChooser>("Menu"));
		Assert.False(On<MapChooser>("Menu"));
	}

	[Fact]
	public void CarouselStoresMapsByPageAndGatesIndustryBehindPremium()
	{
		// Each case starts from a fresh menu scene; Industry, page 5, stores the same map as Army
		// and opens the premium offer, since no Premium is saved.
		foreach ((int page, string image, int map) in new[] { (3, "mapTowtruck", 4), (4, "mapArmy", 6), (5, "mapFactory", 6), (6, "mapVillage", 5) })
		{
			Host.Start();
			Click("Play");
			for (int i = 0; i < page; i++)
			{
				Click(">");
			}
			Click(image);
			Assert.Equal(map, Level.map);
			Assert.Equal(page == 5, On<GetPremium>("Menu"));
		}
	}

	[Fact]
	public void CarouselTutorialEscapeWithOneClickAndSmallScreen()
	{
		Click("Play");
		Click("Tutorial");
		Assert.True(On<Tutorial>("Menu"));
		Host.Start();
		Click("Play");
		// Escape on the carousel must play exactly one click sound.
		int clicks = Printed("[sound]");
		Host.Run("key Escape");
		Assert.Equal(clicks + 1, Printed("[sound]"));
		Assert.True(Shown("Play"));
		Host.Run("screen 480 320");
		Click("Play");
		Assert.Equal(new Rect(30f, 245f, 105f, 45f), Control("Back").rect);
		Assert.Equal(256f, Control("mapMountain").rect.width);
	}

	[Fact]
	public void OptionsApplySavesAndEscapeDropsTheEdits()
	{
		Click("Options");
		Click("Buttons");
		ClickSlider(0.5f);
		Click("Apply");
		Assert.Equal(1, Level.GetDrivemode());
		Assert.Equal(0.75f, Level.GetSens());
		Click("Options");
		Click("Accelerometer");
		ClickSlider(0f);
		Host.Run("key Escape");
		Assert.Equal(1, Level.GetDrivemode());
		Assert.Equal(0.75f, Level.GetSens());
		Click("Options");
		Assert.Equal(1f, Control("Buttons").value);
		Assert.Equal(0.75f, Control(null).value);
	}

	[Fact]
	public void PauseShowsTheLevelAndResumesOnASecondEscape()
	{
		// Counted from 0, so the pause menu shows Level 5.
		Level.currentLevel = 4;
		Host.Run("load 1");
		Host.Run("key Escape");
		Assert.True(Shown("Level 5"));
		Assert.Equal(0f, Time.timeScale);
		Assert.False(On<CarInput>("Main"));
		Host.Run("key Escape");
		Assert.False(On<PauseMenu>("Main"));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(On<CarInput>("Main"));
		Host.Run("key Escape");
		Click("Options");
		Assert.True(On<OptionsInGame>("Main"));
	}

	[Fact]
	public void PauseRestartKeepsTheNextOpeningPressAndChooseLevelSkipsTheCarouselOnMaps4To7()
	{
		Host.Run("load 1");
		Host.Run("key Escape");
		GameObject before = GameObject.Find("Main");
		Click("Restart");
		// Restart loads the scene anew, so Main is a new object.
		Assert.NotSame(before, GameObject.Find("Main"));
		Assert.Equal(1f, Time.timeScale);
		Host.Run("key Escape");
		Assert.True(On<PauseMenu>("Main"));
		// With map 5, Choose Level opens the main menu instead of the carousel.
		Level.map = 5;
		Click("Choose Level");
		Assert.True(Shown("Play"));
	}

	[Fact]
	public void InGameOptionsApplyKeepsTheSteeringModeAndEscapeDropsTheEdits()
	{
		Click("Options");
		Click("Buttons");
		Click("Apply");
		Host.Run("load 1");
		Host.Run("key Escape");
		Click("Options");
		ClickSlider(0.5f);
		Click("Apply");
		Assert.Equal(1, Level.GetDrivemode());
		Assert.Equal(0.75f, Level.GetSens());
		Assert.True(On<PauseMenu>("Main"));
		Click("Options");
		ClickSlider(0f);
		Host.Run("key Escape");
		Assert.True(On<PauseMenu>("Main"));
		Assert.Equal(0.75f, Level.GetSens());
		Click("Options");
		Assert.Equal(0.75f, Control(null).value);
	}

	[Fact]
	public void PopupShowsItsMessageAndOkPutsTheControlsBack()
	{
		Host.Run("load 1");
		Host.Run("popup Deliver the load");
		Assert.True(Shown("Deliver the load"));
		Assert.False(On<CarInput>("Main"));
		Click("Ok");
		Assert.True(On<CarInput>("Main"));
		Assert.False(On<Popup>("Main"));
	}

	[Fact]
	public void MineThrowsTheTruckApartOnceAndFailsTheLevel()
	{
		Host.Run("load 1");
		Host.Run("mine");
		Assert.Equal(20f, Host.Get<Rigidbody>("truck9(Clone)").velocity.y);
		foreach (string part in new[] { "WheelFL", "WheelFR", "WheelRL2", "WheelRR2", "Door", "Hood" })
		{
			Assert.Null(GameObject.Find(part).transform.parent);
			Assert.NotNull(GameObject.Find(part).rigidbody);
		}
		Assert.True(Host.Get<ParticleEmitter>("Explosion").emit);
		Assert.True(Host.Get<ParticleAnimator>("Explosion").autodestruct);
		Assert.Equal(1, Printed("[sound] Mine"));
		Assert.True(Shown("You ran out of fuel!"));
		// Cleared so the second mine can show it adds no speed.
		Host.Get<Rigidbody>("truck9(Clone)").velocity = default;
		Host.Run("mine");
		Assert.Equal(0f, Host.Get<Rigidbody>("truck9(Clone)").velocity.y);
		Assert.Equal(1, Printed("[sound] Mine"));
	}

	[Fact]
	public void WinSavesProgressShowsAnAdAndOffersTheNextLevel()
	{
		Host.Run("load 1");
		Host.Run("win");
		Assert.Equal(1, Level.GetMountain());
		Assert.Equal(1, Printed("[ads]"));
		Assert.True(Shown("Choose Level"));
		Click("twitter");
		Assert.Equal(1, Printed("[browser] opens http://twitter.com/"));
		Click("Next Level");
		Assert.Equal(1, Level.currentLevel);
		Assert.False(On<WinFail>("Main"));
	}

	[Fact]
	public void WinFailCapsProgressSkipsFreeRideEndsAtLevel10AndNamesTheMineOnMap6()
	{
		Level.SetMountain(10);
		Host.Run("load 1");
		Host.Run("win");
		Assert.Equal(10, Level.GetMountain());
		Level.map = 8;
		Level.currentLevel = 9;
		Host.Run("load 1");
		Host.Run("win");
		// Only the Mountain key was saved: a Free Ride win on its last level stores no progress.
		Assert.Equal(new[] { "Mountain" }, PlayerPrefs.saved.Keys);
		Assert.False(Shown("Next Level"));
		Level.map = 6;
		Host.Run("load 1");
		Host.Run("mine");
		Assert.True(Shown("You've touched an explosive mine!"));
		Click("Retry");
		Assert.False(On<WinFail>("Main"));
		Host.Run("mine");
		Click("Choose Level");
		Assert.Equal("Mountain", Caption());
	}

	[Fact]
	public void CrossingLightsFlashEachSecondAndStopAtOnce()
	{
		Host.Run("load 1");
		Host.Run("lights start");
		// Half a second after starting, then each second after that, the two lights' summed
		// intensity is read.
		float[] seen = new[] { "wait 0.5", "wait 1", "wait 1", "wait 1" }.Select(step => { Host.Run(step); return Host.Get<Light>("Light1").intensity + Host.Get<Light>("Light2").intensity; }).ToArray();
		Assert.Equal(new[] { 0f, 16f, 0f, 16f }, seen);
		Host.Run("lights stop");
		// Stopping takes effect in the stop command's own frame, without waiting.
		Assert.Equal(0f, Host.Get<Light>("Light1").intensity + Host.Get<Light>("Light2").intensity);
	}
}

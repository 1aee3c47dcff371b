/*
 * Drives the menu through the same Scene.Load as the start and checks each button's effect in the
 * state the stubs record. Application, Advertisement and GUI keep static state, and PlayerPrefs
 * keeps a file in the working directory. xUnit makes a new instance for each test, so the
 * constructor resets all of it before building a fresh scene.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>Each menu job through the scene that the start builds, clicked at its laid-out rects.</summary>
public class MenuTests {
	MainMenu menu;

	public MenuTests() {
		// The file goes first because Load calls Start, which reads and seeds the stored levels,
		// so a file left by an earlier test would change what is unlocked.
		File.Delete(PlayerPrefs.path);
		Application.loadedLevel = 0;
		Application.openedURL = null;
		Application.quitRequested = false;
		Advertisement.readyForTest = false;
		Advertisement.shownCount = 0;
		menu = Scene.Load(1024, 768);
	}

	/// <summary>
	/// Clicks the rect's centre times scale, giving screen pixels. Options (387, 310, 250, 70)
	/// gives (512, 345), or (1024, 690) at scale 2.
	/// </summary>
	void Click(Rect rect, float scale = 1f) {
		Scene.Click(menu, (rect.x + rect.width / 2f) * scale, (rect.y + rect.height / 2f) * scale);
	}

	bool Drawn(GUIStyle style) {
		// The trailing space keeps a style whose name merely begins with this one's from matching.
		return GUI.drawn.Any(control => control.StartsWith(style.name + " "));
	}

	bool MusicPlays() {
		// The music is the AudioSource on the child named "Audio", not the one on the menu's own
		// object that menu.audio returns.
		return menu.transform.FindChild("Audio").audio.isPlaying;
	}

	[Fact]
	public void StartSeedsLevel2To9AndKeepsStoredProgress() {
		// The file is deleted again because the constructor's Load has already seeded it. With
		// Level3 = 1 stored, the reload shows Start keeping that value while the other levels read
		// 0.
		File.Delete(PlayerPrefs.path);
		PlayerPrefs.SetInt("Level3", 1);
		menu = Scene.Load(1024, 768);
		for(int level = 2; level <= 9; level++) {
			Assert.True(PlayerPrefs.HasKey("Level" + level));
			Assert.Equal(level == 3 ? 1 : 0, PlayerPrefs.GetInt("Level" + level));
		}
	}

	[Fact]
	public void LevelSelectionOpensTheMissionScreen() {
		Click(menu.buttonLevelSelectionRect);
		Assert.True(menu.bgScore.gameObject.activeSelf);
		Assert.Same(menu.optionsBG, menu.bgTexture.texture);
		// This source sits on the menu object and Scene.Load adds it without playing, so the click
		// must have started it.
		Assert.True(menu.audio.isPlaying);
		Assert.True(menu.missionStart.isPlaying);
		Assert.Equal(0, Advertisement.shownCount);
		Assert.True(Drawn(menu.buttonMission1Style));
		Assert.False(Drawn(menu.buttonLevelSelectionStyle));
	}

	[Fact]
	public void LevelSelectionShowsAReadyAdAndStillOpensTheMissionScreen() {
		Advertisement.readyForTest = true;
		Click(menu.buttonLevelSelectionRect);
		Assert.Equal(1, Advertisement.shownCount);
		Assert.True(menu.bgScore.gameObject.activeSelf);
	}

	[Fact]
	public void MissionsLoadWhenUnlockedAndBackReturnsToTheMainMenu() {
		Click(menu.buttonLevelSelectionRect);
		Click(menu.buttonMission1Rect);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Drawn(menu.loadingStyle));
		Assert.True(menu.bgLoadNextLevel.gameObject.activeSelf);

		// Reset and reload so that Start sees Level3 = 1. Mission 5 is still locked, so
		// loadedLevel stays 0 until mission 3 loads index 3.
		Application.loadedLevel = 0;
		PlayerPrefs.SetInt("Level3", 1);
		menu = Scene.Load(1024, 768);
		Click(menu.buttonLevelSelectionRect);
		Click(menu.buttonMission5Rect);
		Assert.Equal(0, Application.loadedLevel);
		Click(menu.buttonBackRect);
		Assert.Same(menu.bg, menu.bgTexture.texture);
		Assert.False(menu.bgScore.gameObject.activeSelf);
		Assert.True(Drawn(menu.buttonLevelSelectionStyle));
		Click(menu.buttonLevelSelectionRect);
		Click(menu.buttonMission3Rect);
		Assert.Equal(3, Application.loadedLevel);
	}

	// A value other than 0 or 1 leaves the button as the mission before it left GUI.enabled.
	[Theory]
	[InlineData(1, 3)]
	[InlineData(0, 0)]
	public void AnOddStoredValueTakesThePreviousMissionsState(int level2, int loaded) {
		// With Level2 = 1, mission 3 is enabled and loads index 3; with Level2 = 0 it is disabled
		// and nothing loads.
		PlayerPrefs.SetInt("Level2", level2);
		PlayerPrefs.SetInt("Level3", 7);
		Click(menu.buttonLevelSelectionRect);
		Click(menu.buttonMission3Rect);
		Assert.Equal(loaded, Application.loadedLevel);
	}

	[Fact]
	public void OptionsToggleTheMusicAndBackLeaves() {
		Click(menu.buttonOptionsRect);
		Assert.True(menu.bgOptions.gameObject.activeSelf);
		Assert.True(MusicPlays());
		Click(menu.buttonMusicRect);
		Assert.False(MusicPlays());
		Assert.Same(menu.offButton, menu.buttonMusicStyle.normal.background);
		Click(menu.buttonMusicRect);
		Assert.True(MusicPlays());
		Assert.Same(menu.onButton, menu.buttonMusicStyle.normal.background);
		Click(menu.buttonBackRect);
		Assert.False(menu.bgOptions.gameObject.activeSelf);
		Assert.Same(menu.bg, menu.bgTexture.texture);
	}

	[Fact]
	public void HelpHidesTheBusUntilBack() {
		Click(menu.buttonHelpRect);
		Assert.False(menu.busVehicle.activeSelf);
		Assert.Same(menu.helpBG, menu.bgTexture.texture);
		Click(menu.buttonBackRect);
		Assert.True(menu.busVehicle.activeSelf);
		Assert.Same(menu.bg, menu.bgTexture.texture);
	}

	[Fact]
	public void FreeGamesOpensTheStudioPage() {
		Click(menu.buttonFreeGamesRect);
		Assert.Equal("https://www.facebook.com/examplestudio", Application.openedURL);
	}

	[Fact]
	public void QuitAsksTheApplicationToQuit() {
		Click(menu.buttonQuitRect);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void AClickScalesWithTheScreen() {
		// At 2048x1536 the test expects the 1024x768 layout doubled, making Options (774, 620,
		// 500, 140). The unscaled centre (512, 345) misses it and only (1024, 690) hits.
		menu = Scene.Load(2048, 1536);
		Click(menu.buttonOptionsRect);
		Assert.False(menu.optionsOn);
		Click(menu.buttonOptionsRect, 2f);
		Assert.True(menu.optionsOn);
	}
}

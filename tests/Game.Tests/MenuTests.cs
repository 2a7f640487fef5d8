/*
 * Drives the menu buttons with clicks and frames, then checks the loaded level, PlayerPrefs
 * unlocks, the static flags, the opened links and the time scale.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests {
	[Fact]
	public void StartLoadsTheSelectedLevelOnlyWhenItIsUnlocked () {
		Level(0);
		// Level 2 starts locked, so Start keeps scene 0. Once level2 is set, Start loads 2. After
		// returning to the main menu, Start loads 1 again.
		Do("click Next", "click Start", "frame");
		Assert.Equal(0, Application.loadedLevel);
		PlayerPrefs.SetInt("level2", 1);
		Do("click Start", "frame");
		Assert.Equal(2, Application.loadedLevel);
		Do("click mainMenu", "frame", "frame", "click Start", "frame");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void NextLevelGameUnlocksAndLoadsTheNextLevel () {
		Level(1);
		Destination.reach = true;
		Do("frame", "click NextLevelGame", "frame");
		Assert.True(PlayerPrefs.HasKey("level2"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void RetryReloadsTheSameLevelAfresh () {
		Level(2);
		// The car is moved and the save is triggered first, so that the two frames after Retry can
		// show both being reset.
		Do("move Car 0 0.5 50", "trigger enter SavePoint Save", "click Retry", "frame", "frame");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(0, Program.Named("Car").transform.position.z);
		Assert.False(Destination.save);
	}

	[Fact]
	public void MainMenuLoadsSceneZero () {
		Level(1);
		Do("click mainMenu", "frame");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LockBlocksOpensTheMarket () {
		Level(0);
		// The opened-links list is static and keeps earlier entries, so it is cleared before
		// checking that exactly one link opens.
		Application.openedURLs.Clear();
		Do("click LockBlocks");
		Assert.StartsWith("market://", Assert.Single(Application.openedURLs));
	}

	[Fact]
	public void PauseMenuTogglesThePanelAndTime () {
		Level(1);
		Do("click PauseMenu", "frame");
		Assert.True(Shown("PausePanel"));
		Assert.Equal(0, Time.timeScale);
		Do("click PauseMenu", "frame");
		Assert.False(Shown("PausePanel"));
		Assert.Equal(1, Time.timeScale);
	}
}

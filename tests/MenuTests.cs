/*
 * Drives the menu scenes through the host's commands and checks what they print and leave behind:
 * the main menu's music, banner and delayed interstitial, its buttons that load scenes or open
 * store pages, and the level selection's unlocking, level choice and navigation. Each test starts
 * from the HostTest constructor's cleared save and already opened main menu. A load only takes
 * effect when the next frame runs, so a click that changes the scene is followed by a short wait
 * before the scene name is checked.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : HostTest
{
	[Fact]
	public void MainMenuOpensWithBannerMusicAndAnAd()
	{
		Assert.Contains("Ad: a banner would show at the Top", opening);
		Assert.Contains("music: MainMenu, looping", Play("show"));
		Assert.Null(Find("Loading"));
		// Brackets the interstitial's delay: none within the first 4.9 s of waiting, then one
		// within the next 0.2 s.
		Assert.DoesNotContain("interstitial", Play("wait 4.9"));
		Assert.Contains("Ad: an interstitial would show", Play("wait 0.2"));
	}

	[Fact]
	public void PlayAndTrucksLoadTheirScenes()
	{
		Play("click Play");
		// Checked before any wait, so the button sound and the Loading object must appear at the
		// click itself, while the scene changes only once a frame has run.
		Assert.Equal("Button", SoundManager.Instance.soundSource.clip.name);
		Assert.NotNull(Find("Loading"));
		Play("wait 0.1");
		Assert.Equal("LevelSelection", Scene);

		Play("load MainMenu", "wait 0.1", "click Trucks", "wait 0.1");
		Assert.Equal("TruckSelection", Scene);
	}

	[Fact]
	public void MoreAppsAndRateUsOpenStorePages()
	{
		string output = Play("click MoreApps", "click RateUs");
		Assert.Contains("Opening https://play.google.com/store/apps/developer?id=Example+Studio" + Environment.NewLine, output);
		Assert.Contains("Opening https://play.google.com/store/apps/details?id=" + Application.identifier + Environment.NewLine, output);
	}

	[Fact]
	public void LevelSelectionOpensWithEveryLevelUnlocked()
	{
		// Only 2 levels saved as unlocked; the level selection is expected to raise this to 10 as
		// it opens, so no Lock object for levels 1 to 5 is active.
		PlayerPrefs.SetInt("ForestLevelUnlocked", 2);
		string shown = Play("click Play", "wait 0.1", "show");
		Assert.Equal(10, PlayerPrefs.GetInt("ForestLevelUnlocked", 0));
		Assert.Contains("buttons: Level1, Level2, Level3, Level4, Level5, Back, Forest, Play (locked), Home" + Environment.NewLine, shown);
		for (int level = 1; level <= 5; level++)
		{
			Assert.Null(Find("Lock" + level));
		}
		// The Play button is listed as locked and clicking it only prints "nothing happens"; the
		// level selection's interstitial is then bracketed between 4.8 and 5.1 s of waiting.
		Assert.Contains("nothing happens", Play("click Play"));
		Assert.DoesNotContain("interstitial", Play("wait 4.8"));
		Assert.Contains("Ad: an interstitial would show", Play("wait 0.3"));
	}

	[Fact]
	public void ChoosingALevelSavesItAndMovesOnAfterTwoSeconds()
	{
		// Level 3 must be saved at the click, and the next scene, named "TruckSelection 1", must
		// load between 1.9 and 2.1 s later.
		Play("click Play", "wait 0.1", "click Level3");
		Assert.Equal(3, PlayerPrefs.GetInt("forestLevelNumber", 0));
		Assert.True(Find("Play").GetComponent<Button>().interactable);
		Assert.NotNull(Find("Loading"));
		Play("wait 1.9");
		Assert.Equal("LevelSelection", Scene);
		Play("wait 0.2");
		Assert.Equal("TruckSelection 1", Scene);
	}

	[Fact]
	public void BackHidesTheLevelPanelAndHomeGoesToTheMainMenu()
	{
		// GameObject.Find sees only active objects, so a null LevelPanel means Back hid it and
		// Forest shows it again.
		Play("click Play", "wait 0.1", "click Back");
		Assert.Null(Find("LevelPanel"));
		Play("click Forest");
		Assert.NotNull(Find("LevelPanel"));
		Play("click Home", "wait 0.1");
		Assert.Equal("MainMenu", Scene);
	}
}

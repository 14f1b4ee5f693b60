// The scenes that Unity would load from its scene files, built in code: objects, the project's
// scripts with their inspector fields set, and buttons wired to the scripts' handlers. Names are
// unique in a scene; art is left out.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		FrameLoop.scenes["MainMenu"] = MainMenu;
		FrameLoop.scenes["LevelSelection"] = LevelSelection;
	}

	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject made = new GameObject(name);
		made.transform.SetParent(parent?.transform);
		made.SetActive(active);
		return made;
	}

	static Button MakeButton(string name, GameObject parent, UnityAction onClick, bool active = true)
	{
		Button button = Make(name, parent, active).AddComponent<Button>();
		button.onClick.AddListener(onClick);
		return button;
	}

	// What every scene holds: a camera, the SoundManager with both sources and a blank clip named
	// for each cue, and the ads manager.
	static void Common(string camera)
	{
		Make(camera).AddComponent<Camera>();
		SoundManager sounds = Make("SoundManager").AddComponent<SoundManager>();
		sounds.soundSource = sounds.gameObject.AddComponent<AudioSource>();
		sounds.musicSource = Make("Music", sounds.gameObject).AddComponent<AudioSource>();
		foreach (string cue in Enum.GetNames(typeof(SoundManager.NameOfSounds)))
		{
			typeof(SoundManager).GetField(cue, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
				.SetValue(sounds, new AudioClip { name = cue });
		}
		Make("AdsSDKManager").AddComponent<DorvaRa.AdsSDKManager>();
	}

	static GameObject Loading(GameObject canvas)
	{
		Text loading = Make("Loading", canvas).AddComponent<Text>();
		loading.text = "Loading...";
		return loading.gameObject;
	}

	static void MainMenu()
	{
		GameObject canvas = Make("Canvas");
		mainMenuScript menu = Make("Menu", canvas).AddComponent<mainMenuScript>();
		menu.Loading = Loading(canvas);
		MakeButton("Play", canvas, menu.play);
		MakeButton("Trucks", canvas, menu.Trucks);
		MakeButton("MoreApps", canvas, menu.moreApps);
		MakeButton("RateUs", canvas, menu.RateUs);
		Common("Main Camera");
	}

	static void LevelSelection()
	{
		GameObject canvas = Make("Canvas");
		levelSelectionScript levels = Make("Levels", canvas).AddComponent<levelSelectionScript>();
		levels.forestLevel = Make("LevelPanel", canvas);
		levels.slides = new Button[5];
		levels.forestLevels = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			int level = i + 1;
			levels.slides[i] = MakeButton("Level" + level, levels.forestLevel, () => levels.forestLevelClicked(level));
			levels.forestLevels[i] = Make("Lock" + level, levels.slides[i].gameObject);
		}
		MakeButton("Back", levels.forestLevel, levels.BackToModeSelection);
		MakeButton("Forest", canvas, levels.ForestLevelClicked);
		levels.unlockAllLevels = MakeButton("UnlockAll", canvas, levels.UnlockAll).gameObject;
		levels.playButton = MakeButton("Play", canvas, levels.playuttonlicked).gameObject;
		MakeButton("Home", canvas, levels.Home);
		levels.Loading = Loading(canvas);
		Common("Main Camera");
	}
}

using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example as a player does, from a fresh save, and types its commands.
public abstract class HostTest
{
	protected readonly string opening;

	protected HostTest()
	{
		PlayerPrefs.DeleteAll();
		opening = Run(Program.Start);
	}

	// What the example prints for these commands.
	protected static string Play(params string[] commands)
	{
		return Run(() => Array.ForEach(commands, Program.Execute));
	}

	static string Run(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static string Scene => SceneManager.GetActiveScene().name;

	protected static GamePlay Game => Find("GamePlay").GetComponent<GamePlay>();

	// The mission as the vehicle-selection scene starts it, after the level selection has saved
	// how many levels are unlocked.
	protected static void Mission(int level, int vehicle = 0, int unlocked = 10)
	{
		Play("pref ForestLevelUnlocked " + unlocked, "pref forestLevelNumber " + level, "pref SelectedVehicle " + vehicle,
			"load Police_Dog_City 2", "wait 0.1");
	}

	// Level 2 with its dialogue skipped, at the objective dialog.
	protected static void Level2Objective()
	{
		Mission(2);
		Play("click Skip", "wait 5.1");
	}

	protected static string Music => SoundManager.Instance.musicSource.clip.name;
}

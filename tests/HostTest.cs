using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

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
}

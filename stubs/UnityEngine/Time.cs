// Stand-in of Unity's Time, PlayerPrefs (kept in memory), Debug and Application.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		/// <summary>
		/// Fixed at 1/60 s in this stub, where Unity measures each frame's real duration.
		/// </summary>
		public static float unscaledDeltaTime => FrameLoop.frameTime;
		internal static double time, realtime;

		internal static void Advance()
		{
			deltaTime = FrameLoop.frameTime * timeScale;
			time += deltaTime;
			realtime = FrameLoop.frameCount * (double)FrameLoop.frameTime;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static string identifier => "com.examplestudio.policemissions";

		public static void OpenURL(string url)
		{
			// Prints the address instead of opening it, unlike Unity.
			Console.WriteLine("Opening " + url);
		}
	}
}

// The host's side of Unity's player loop: the scenes it can load by name, and the frames it runs.
// One frame is Start where due, Update, coroutines and LateUpdate, at a fixed 1/60 s of real time.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class FrameLoop
	{
		public const float frameTime = 1f / 60f;
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static int frameCount { get; private set; }

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / frameTime); i > 0; i--)
			{
				Frame();
			}
		}

		public static void Frame()
		{
			SceneManager.LoadPending();
			frameCount++;
			Time.Advance();
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started && script.isActiveAndEnabled)
				{
					script.started = true;
					script.Message("Start");
				}
			}
			Send("Update");
			foreach (MonoBehaviour script in Scripts())
			{
				script.RunRoutines();
			}
			Send("LateUpdate");
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.started && script.isActiveAndEnabled)
				{
					script.Message(message);
				}
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject gameObject in SceneManager.objects.ToArray())
			{
				foreach (Component component in gameObject.components)
				{
					if (component is MonoBehaviour script)
					{
						scripts.Add(script);
					}
				}
			}
			return scripts;
		}
	}
}

// Stand-in of Unity's SceneManager: a load takes effect before the next frame, when the loaded
// scene's objects are destroyed and the scene that the host registered under that name is built.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static bool building;
		static Scene active;
		static string pending;

		public static void LoadScene(string sceneName)
		{
			pending = sceneName;
		}

		public static void LoadSceneAsync(string sceneName)
		{
			pending = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return active;
		}

		internal static void LoadPending()
		{
			if (pending == null)
			{
				return;
			}
			foreach (GameObject gameObject in objects.ToArray())
			{
				if (gameObject.transform.parent == null && gameObject.activeSelf)
				{
					gameObject.Changed(false);
				}
			}
			objects.Clear();
			active.name = pending;
			pending = null;
			if (!FrameLoop.scenes.TryGetValue(active.name, out Action build))
			{
				Debug.Log("Scene '" + active.name + "' is not part of this code: the scene is empty");
				return;
			}
			// Awake and OnEnable wait until every field is set, as when Unity reads a scene file.
			building = true;
			build();
			building = false;
			foreach (GameObject gameObject in objects.ToArray())
			{
				if (gameObject.transform.parent == null && gameObject.activeSelf)
				{
					gameObject.Changed(true);
				}
			}
		}
	}
}

// The host: plays Unity's part. It registers the scenes, loads MainMenu, and reads one command a
// line until end of input: frames to run, taps, physics triggers, messages from code that is not
// part of this project, and what a player sees and hears.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Execute(line);
		}
	}

	public static void Start()
	{
		Scenes.Register();
		SceneManager.LoadScene("MainMenu");
		FrameLoop.Frame();
	}

	public static void Execute(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words.Length > 0 ? words[0] : "")
			{
				case "":
					break;
				case "wait":
					FrameLoop.Run(Seconds(words[1]));
					break;
				case "click":
					Click(words[1]);
					break;
				case "enter":
					Trigger("OnTriggerEnter", words[1], words[2], 0f);
					break;
				case "exit":
					Trigger("OnTriggerExit", words[1], words[2], 0f);
					break;
				case "stay":
					Trigger("OnTriggerStay", words[1], words[2], words.Length > 3 ? Seconds(words[3]) : 0f);
					break;
				case "send":
					Found(words[1])?.SendMessage(words[2], null);
					break;
				case "load":
					SceneManager.LoadScene(line.Trim().Substring(4).Trim());
					break;
				case "pref":
					PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
					break;
				case "show":
					Show();
					break;
				default:
					Console.WriteLine("unknown command: " + words[0]);
					break;
			}
		}
		catch (IndexOutOfRangeException)
		{
			Console.WriteLine("too few words: " + line);
		}
		catch (Exception e)
		{
			// A script's error, as Unity's console shows it; the game goes on.
			Console.WriteLine(e);
		}
	}

	static float Seconds(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static GameObject Found(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null)
		{
			Console.WriteLine(name + ": no such active object");
		}
		return found;
	}

	static void Click(string name)
	{
		Button button = GameObject.Find(name)?.GetComponent<Button>();
		if (button == null || !button.enabled || !button.interactable)
		{
			Console.WriteLine(name + ": no button of that name can be tapped now, nothing happens");
			return;
		}
		button.onClick.Invoke();
	}

	// Physics' part: the zone's scripts get the message with the other object's collider, once or,
	// while the zone stays active, every frame for that many seconds.
	static void Trigger(string message, string zone, string other, float seconds)
	{
		GameObject zoneObject = Found(zone);
		Collider collider = Found(other)?.GetComponent<Collider>();
		if (zoneObject == null || collider == null)
		{
			return;
		}
		if (seconds == 0f)
		{
			zoneObject.SendMessage(message, collider);
		}
		for (int i = (int)Math.Round(seconds / FrameLoop.frameTime); i > 0; i--)
		{
			if (zoneObject.activeInHierarchy)
			{
				zoneObject.SendMessage(message, collider);
			}
			FrameLoop.Frame();
		}
	}

	static void Show()
	{
		Console.WriteLine("scene: " + SceneManager.GetActiveScene().name + ", time scale " + Time.timeScale);
		Console.WriteLine("camera: " + string.Join(", ", Object.FindObjectsOfType<Camera>().Where(c => c.enabled).Select(c => c.gameObject.name)));
		Console.WriteLine("buttons: " + string.Join(", ", Object.FindObjectsOfType<Button>().Where(b => b.enabled)
			.Select(b => b.gameObject.name + (b.interactable ? "" : " (locked)"))));
		foreach (Text text in Object.FindObjectsOfType<Text>().Where(t => t.enabled && t.text != ""))
		{
			Console.WriteLine("text " + text.gameObject.name + ": " + text.text);
		}
		foreach (Image bar in Object.FindObjectsOfType<Image>().Where(i => i.enabled && i.gameObject.name.Contains("Bar")))
		{
			Console.WriteLine("bar " + bar.gameObject.name + ": " + Math.Round(bar.fillAmount * 100) + "%");
		}
		SoundManager sounds = Object.FindObjectOfType<SoundManager>();
		if (sounds != null)
		{
			Console.WriteLine("music: " + Playing(sounds.musicSource));
			Console.WriteLine("sound: " + Playing(sounds.soundSource));
		}
	}

	static string Playing(AudioSource source)
	{
		if (!source.isPlaying)
		{
			return "none";
		}
		return source.clip.name + (source.loop ? ", looping" : "") + (source.volume == 0f ? ", at volume 0" : "");
	}
}

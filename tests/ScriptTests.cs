using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
	static GameObject Make(string name, GameObject parent = null)
	{
		GameObject made = new GameObject(name);
		made.transform.SetParent(parent?.transform);
		return made;
	}

	static SoundManager Sounds()
	{
		SoundManager sounds = Make("SoundManager").AddComponent<SoundManager>();
		sounds.soundSource = sounds.gameObject.AddComponent<AudioSource>();
		sounds.musicSource = Make("Music", sounds.gameObject).AddComponent<AudioSource>();
		foreach (string clip in new[] { "button", "MainMenu", "GamePlay", "LevelComplete", "LevelFail", "typing", "gamePlaySlow", "handsUp", "silent", "barking", "PoliceSiren", "Crime" })
		{
			typeof(SoundManager).GetField(clip).SetValue(sounds, new AudioClip { name = clip });
		}
		return sounds;
	}

	static void Load(Action build)
	{
		FrameLoop.scenes["Test"] = build;
		SceneManager.LoadScene("Test");
		FrameLoop.Frame();
	}

	[Fact]
	public void EachCuePlaysItsClipOnItsChannel()
	{
		SoundManager sounds = null;
		Load(() => sounds = Sounds());
		(SoundManager.NameOfSounds cue, string clip, bool music, bool loop)[] cues =
		{
			(SoundManager.NameOfSounds.Button, "button", false, false), (SoundManager.NameOfSounds.MainMenu, "MainMenu", true, true),
			(SoundManager.NameOfSounds.GamePlay, "GamePlay", true, true), (SoundManager.NameOfSounds.LevelComplete, "LevelComplete", true, false),
			(SoundManager.NameOfSounds.LevelFail, "LevelFail", true, false), (SoundManager.NameOfSounds.Typing, "typing", true, true),
			(SoundManager.NameOfSounds.GamePlaySlow, "gamePlaySlow", true, false), (SoundManager.NameOfSounds.HandsUp, "handsUp", true, false),
			(SoundManager.NameOfSounds.PoliceSiren, "PoliceSiren", true, true), (SoundManager.NameOfSounds.Crime, "Crime", true, true),
			(SoundManager.NameOfSounds.Barking, "barking", false, false), (SoundManager.NameOfSounds.Silent, "silent", true, true),
		};
		foreach ((SoundManager.NameOfSounds cue, string clip, bool music, bool loop) in cues)
		{
			SoundManager.PlaySound(cue);
			AudioSource source = music ? sounds.musicSource : sounds.soundSource;
			Assert.Equal(clip, source.clip.name);
			Assert.Equal(loop, source.loop);
			Assert.True(source.isPlaying);
		}
		Assert.Equal(0f, sounds.musicSource.volume);
		Assert.Equal("barking", sounds.soundSource.clip.name);
	}

	[Fact]
	public void DialogueIsTypedLineByLineWithAlternatingSpeakers()
	{
		StartSceneCamController talk = null;
		Load(() =>
		{
			Sounds();
			talk = Make("Dialogue").AddComponent<StartSceneCamController>();
			talk.gameCanvas = Make("GameCanvas");
			talk.DialoguePanel = Make("DialoguePanel");
			talk.characterImage = Make("Portrait", talk.DialoguePanel).AddComponent<Image>();
			talk.NameText = Make("Name", talk.DialoguePanel).AddComponent<Text>();
			talk.DialogueText = Make("Line", talk.DialoguePanel).AddComponent<Text>();
			talk.char1Image = new Sprite { name = "Officer" };
			talk.char2Image = new Sprite { name = "Girl" };
			talk.firstPerson = "Officer";
			talk.secondPerson = "Girl";
			talk.sequenceWiseDialogues = new[] { "Hello", "Help!", "Ok" };
		});
		Assert.False(talk.DialoguePanel.activeSelf);
		Assert.False(talk.gameCanvas.activeSelf);

		talk.DealingStartEvent();
		Assert.True(talk.DialoguePanel.activeSelf);
		Assert.Equal("H", talk.DialogueText.text);
		FrameLoop.Frame();
		Assert.Equal("He", talk.DialogueText.text);
		Assert.Equal(("Officer", "Officer"), (talk.NameText.text, talk.characterImage.overrideSprite.name));
		Assert.Equal("typing", SoundManager.Instance.musicSource.clip.name);
		FrameLoop.Run(4.2f);
		Assert.Equal(("Girl", "Girl", "Help!"), (talk.NameText.text, talk.characterImage.overrideSprite.name, talk.DialogueText.text));
		FrameLoop.Run(4.2f);
		Assert.Equal(("Officer", "Ok"), (talk.NameText.text, talk.DialogueText.text));
		Assert.False(talk.goNext);
		FrameLoop.Run(4f);
		Assert.True(talk.goNext);
		Assert.False(talk.DialoguePanel.activeSelf);

		talk.goNext = false;
		talk.DealingStartEvent();
		talk.FinishConversation();
		Assert.True(talk.goNext);
		Assert.False(talk.DialoguePanel.activeSelf);
		Assert.Equal("silent", SoundManager.Instance.musicSource.clip.name);
	}

	[Fact]
	public void CameraFadesToBlackBeforeTheNextCamera()
	{
		StartCamLvl3 start = null;
		Image panel = null;
		Load(() =>
		{
			panel = Make("FadePanel").AddComponent<Image>();
			start = Make("StartCamLvl3").AddComponent<StartCamLvl3>();
			start.fadeControl = Make("Fader");
			start.fadeControl.AddComponent<FadingSript>().fadePanel = panel.gameObject;
			start.startCamera1 = Make("StartCam1Lvl3");
			start.startCamera1.SetActive(false);
			start.carControlls = Make("CarControls");
			start.policeCar = Make("Police Car");
			start.robber = Make("Robber");
			start.playerCarCamera = Make("RCC Camera");
			start.miniMap = Make("MiniMap");
		});
		Assert.Equal(59f / 60f, panel.color.a);
		Assert.False(start.robber.activeSelf);
		FrameLoop.Run(0.5f);
		Assert.InRange(panel.color.a, 0.45f, 0.55f);
		FrameLoop.Run(8.5f);
		Assert.Equal(0f, panel.color.a);
		FrameLoop.Run(0.5f);
		Assert.InRange(panel.color.a, 0.4f, 0.6f);
		Assert.False(start.startCamera1.activeSelf);
		FrameLoop.Run(0.6f);
		Assert.Equal(1f, start.fadeControl.GetComponent<FadingSript>().alpha);
		Assert.True(start.startCamera1.activeSelf);
		Assert.False(start.gameObject.activeSelf);
	}
}

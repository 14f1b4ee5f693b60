/*
 * Drives a running game through HostTest helpers: Mission loads a level, Play advances time with
 * "wait" commands, Find looks up scene objects by name, and Music is compared against a clip name.
 * The tests check sound cue routing, timed dialogue typing and camera fade transitions.
 */
using UnityEngine;
using Xunit;

public class ScriptTests : HostTest
{
	[Fact]
	public void EachCuePlaysItsClipOnItsChannel()
	{
		SoundManager sounds = SoundManager.Instance;
		(SoundManager.NameOfSounds cue, bool music, bool loop)[] cues =
		{
			(SoundManager.NameOfSounds.Button, false, false), (SoundManager.NameOfSounds.MainMenu, true, true),
			(SoundManager.NameOfSounds.GamePlay, true, true), (SoundManager.NameOfSounds.LevelComplete, true, false),
			(SoundManager.NameOfSounds.LevelFail, true, false), (SoundManager.NameOfSounds.Typing, true, true),
			(SoundManager.NameOfSounds.GamePlaySlow, true, false), (SoundManager.NameOfSounds.HandsUp, true, false),
			(SoundManager.NameOfSounds.PoliceSiren, true, true), (SoundManager.NameOfSounds.Crime, true, true),
			(SoundManager.NameOfSounds.Barking, false, false), (SoundManager.NameOfSounds.Silent, true, true),
		};
		// Cues play in order on one shared manager, so each check reads the source right after its
		// cue, before a later cue replaces the clip.
		foreach ((SoundManager.NameOfSounds cue, bool music, bool loop) in cues)
		{
			SoundManager.PlaySound(cue);
			AudioSource source = music ? sounds.musicSource : sounds.soundSource;
			Assert.Equal((cue.ToString(), loop, true), (source.clip.name, source.loop, source.isPlaying));
		}
		// After the last cue, Silent, the music source should sit at zero volume, and Barking
		// stays on the sound source because it is the last cue routed there.
		Assert.Equal(0f, sounds.musicSource.volume);
		Assert.Equal("Barking", sounds.soundSource.clip.name);
	}

	[Fact]
	public void DialogueIsTypedLineByLineWithAlternatingSpeakers()
	{
		Mission(1);
		Play("wait 16.9");
		// Polls in roughly one-frame steps, up to 30, so the checks begin at the first typed
		// character.
		for (int i = 0; i < 30 && Find("DialoguePanel") == null; i++)
		{
			Play("wait 0.017");
		}
		// Joins the speaker, the typed text and the portrait sprite name, for example "Girl: H /
		// Girl".
		string Shown() => Find("Speaker").GetComponent<UnityEngine.UI.Text>().text + ": " + Find("Line").GetComponent<UnityEngine.UI.Text>().text
			+ " / " + Find("Portrait").GetComponent<UnityEngine.UI.Image>().overrideSprite.name;
		Assert.Equal("Girl: H / Girl", Shown());
		Assert.Equal("Typing", Music);
		Play("wait 0.017");
		Assert.Equal("Girl: He / Girl", Shown());
		Play("wait 4.7");
		Assert.Equal("Police: Where are you? / Police", Shown());
		Play("wait 4.5");
		Assert.Equal("Girl: At the bank on Main Street. / Girl", Shown());
		Assert.False(Find("StartCam2").GetComponent<StartSceneCamController>().goNext);
		Play("wait 4.5");
		Assert.Null(Find("DialoguePanel"));
		Assert.True(Find("StartCam2").GetComponent<StartSceneCamController>().goNext);
	}

	[Fact]
	public void CameraFadesToBlackBeforeTheNextCamera()
	{
		Mission(3);
		UnityEngine.UI.Image panel = Find("FadePanel").GetComponent<UnityEngine.UI.Image>();
		Play("wait 0.4");
		// At 0.4 seconds the fade should be halfway, alpha 0.5, to three decimal places.
		Assert.Equal(0.5f, panel.color.a, 3);
		Play("wait 8.5");
		Assert.Equal(0f, panel.color.a);
		Play("wait 0.5");
		Assert.InRange(panel.color.a, 0.4f, 0.6f);
		// Steps one frame at a time, up to 60, until the next camera exists, and checks the panel
		// never reaches full black before then.
		for (int i = 0; i < 60 && Find("StartCam1Lvl3") == null; i++)
		{
			Assert.True(panel.color.a < 1f);
			Play("wait 0.017");
		}
		Assert.Equal(1f, panel.color.a);
		Assert.Null(Find("StartCamLvl3"));
	}
}

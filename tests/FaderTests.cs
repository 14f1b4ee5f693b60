using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FaderTests
{
	static GameObject Make(string name, GameObject parent = null)
	{
		GameObject made = new GameObject(name);
		made.transform.SetParent(parent?.transform);
		return made;
	}

	static void Load(Action build)
	{
		FrameLoop.scenes["Test"] = build;
		SceneManager.LoadScene("Test");
		FrameLoop.Frame();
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

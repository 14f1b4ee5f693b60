/*
 * Plays the mission scene through the host's commands and checks the game's state after each step:
 * the chosen level and vehicle, the objective dialog and its countdown, failing on time,
 * completion and its rewards, pause, skipping the dialogue, the parking zones and each level's
 * scripted sequence from its first camera to its end. Most tests begin with Mission, which saves
 * the level, vehicle and unlock count and loads the scene, or with Level2Objective. Waits are
 * chosen to bracket each timed event, one falling just short of it and the next just past it.
 * GameObject.Find sees only active objects, so Null and NotNull checks on Find tell whether an
 * object is shown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : HostTest
{
	/// <summary>
	/// Throws when no active object has that name, since Find then gives null.
	/// </summary>
	static Text Text(string name) => Find(name).GetComponent<Text>();

	[Fact]
	public void MissionSetsUpTheLevelAndTheChosenVehicle()
	{
		// Level 4 is index 3 of every per-level array, and vehicle 1 is the second vehicle: only
		// the fourth level and cutscene are active, vehicle 0 is off and vehicle 1 takes spawn
		// point 3's position and rotation.
		Mission(4, 1);
		GamePlay game = Game;
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal(i == 3, game.sequenceWiseLevels[i].activeSelf);
			Assert.Equal(i == 3, game.levelWiseCutscenes[i].activeSelf);
		}
		Assert.False(game.vehicles[0].activeSelf);
		Assert.Equal(game.levelWiseSpawnPoints[3].transform.position, game.vehicles[1].transform.position);
		Assert.Equal(game.levelWiseSpawnPoints[3].transform.rotation, game.vehicles[1].transform.rotation);
		// With vehicle 1 the dummy police trucks show and the dummy cars don't, and RCC_Demo
		// receives the same index 1.
		Assert.True(game.dummyPoliceTrucks[0].activeSelf);
		Assert.False(game.dummyPoliceCars[0].activeSelf);
		Assert.Equal(1, game.rccDemoScript.GetComponent<RCC_Demo>().selectedCarIndex);
		Assert.True(game.fpsObjects[0].activeSelf);
		// The FPS objects start active and must be off within 4 s.
		Play("wait 4");
		Assert.False(game.fpsObjects[0].activeSelf);
	}

	[Fact]
	public void ObjectiveFreezesPlayAndOkStartsTheCountdown()
	{
		Level2Objective();
		Assert.Equal(Game.sequenceWiseObjectives[1], Text("ObjectiveText").text);
		// The objective dialog freezes play with timeScale 0; OK sets it back to 1, closes the
		// dialog, clears the objective text and starts level 2's countdown at 2 min 5 s, shown as
		// "02 : 05".
		Assert.Equal(0f, Time.timeScale);
		Play("click OK");
		Assert.Equal(1f, Time.timeScale);
		Assert.Null(Find("ObjectiveDialog"));
		Assert.Equal("", Game.objectiveTextUI.text);
		Assert.Equal("02 : 05", Text("Time").text);
		// One second later both the clock and its TimeShade copy read "02 : 04".
		Play("wait 1");
		Assert.Equal("02 : 04", Text("TimeShade").text);
	}

	[Fact]
	public void TimeRunningOutFailsTheLevel()
	{
		Level2Objective();
		// 124 s of the 125 leave "00 : 01" and one more second reaches "00 : 00"; the fail panel,
		// its music and an interstitial then come between 0.9 and 1.1 s later, with play frozen.
		Play("click OK", "wait 124");
		Assert.Equal("00 : 01", Text("Time").text);
		Play("wait 1");
		Assert.Equal("00 : 00", Text("Time").text);
		Play("wait 0.9");
		Assert.Null(Find("LevelFail"));
		Assert.Contains("interstitial", Play("wait 0.2"));
		Assert.NotNull(Find("LevelFail"));
		Assert.Equal("LevelFail", Music);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void CompletionRewardsAndUnlocksOnce()
	{
		// With 1 level unlocked, completing level 1 pays 400 Cash and unlocks level 2; splitting
		// on "interstitial" into 2 pieces means one ad was printed, so the second
		// showLevelComplete in the same run must add nothing.
		Mission(1, unlocked: 1);
		string output = Play("send GamePlay showLevelComplete", "send GamePlay showLevelComplete");
		Assert.Equal(2, output.Split("interstitial").Length);
		Assert.Equal(400, PlayerPrefs.GetInt("Cash", 0));
		Assert.Equal(2, PlayerPrefs.GetInt("ForestLevelUnlocked", 0));
		Assert.NotNull(Find("LevelComplete"));
		Assert.Equal("LevelComplete", Music);
		Assert.Equal(0f, Time.timeScale);

		// The save keeps its Cash between missions: replaying level 1 with 2 unlocked pays another
		// 400, giving 800, and leaves the unlock count at 2.
		Mission(1, unlocked: 2);
		Play("send GamePlay showLevelComplete");
		Assert.Equal(2, PlayerPrefs.GetInt("ForestLevelUnlocked", 0));
		Assert.Equal(800, PlayerPrefs.GetInt("Cash", 0));
	}

	[Fact]
	public void CountdownStopsOnTheLevelCompletePanel()
	{
		Level2Objective();
		// 10 s of the 125 pass before completion, so the clock must stay at "01 : 55" through 130
		// s more, longer than the time left, with no fail panel or ad.
		Play("click OK", "wait 10", "send GamePlay showLevelComplete");
		string output = Play("wait 130");
		Assert.Null(Find("LevelFail"));
		Assert.Equal("LevelComplete", Music);
		Assert.DoesNotContain("interstitial", output);
		Assert.Equal("01 : 55", Text("Time").text);
		// Pause stays on over the panel, and Resume must not let the countdown run out.
		Play("click Pause", "click Resume", "wait 130");
		Assert.Null(Find("LevelFail"));
	}

	[Fact]
	public void PauseHoldsTheCountdownAndResumeRestartsTheMusic()
	{
		// Before the countdown starts, Pause and Resume must leave the dialogue's Crime music
		// playing.
		Mission(2);
		Play("click Pause", "click Resume");
		Assert.Equal("Crime", Music);

		// Once the countdown runs, Pause freezes play and silences the music at volume 0, and 3 s
		// of paused waiting must leave the clock at "02 : 04".
		Play("click Skip", "wait 5.1", "click OK", "wait 1", "click Pause");
		Assert.NotNull(Find("PausePanel"));
		Assert.Equal((0f, "Silent", 0f), (Time.timeScale, Music, SoundManager.Instance.musicSource.volume));
		Play("wait 3");
		Assert.Equal("02 : 04", Text("Time").text);
		// After Resume one more second brings "02 : 03", and the music becomes PoliceSiren.
		Play("click Resume", "wait 1");
		Assert.Null(Find("PausePanel"));
		Assert.Equal((1f, "PoliceSiren"), (Time.timeScale, Music));
		Assert.Equal("02 : 03", Text("Time").text);
	}

	[Fact]
	public void SkipEndsTheDialogueAndMovesTheCameraOn()
	{
		// 14 s into level 2's dialogue a line is showing; Skip must end the dialogue at once,
		// while the camera switch follows about a second later.
		Mission(2);
		Play("wait 14");
		Assert.NotEqual("", Text("Line").text);
		Play("click Skip");
		Assert.Null(Find("CutAway2"));
		Assert.Null(Find("Phone2"));
		Assert.NotNull(Find("Police Car 2"));
		Assert.Null(Find("DialoguePanel"));
		Assert.Null(Find("Skip"));
		Play("wait 1.1");
		Assert.Null(Find("StartCamLvl2"));
		Assert.NotNull(Find("StartCam2Lvl2"));
	}

	[Fact]
	public void FourthKillCompletesTheLevel()
	{
		// Three KillCount messages leave the level running and the fourth completes it.
		Mission(4);
		Play("send GamePlay KillCount", "send GamePlay KillCount", "send GamePlay KillCount");
		Assert.Null(Find("LevelComplete"));
		Play("send GamePlay KillCount");
		Assert.NotNull(Find("LevelComplete"));
	}

	[Fact]
	public void NextRestartAndHomeLoadTheirScenes()
	{
		// The complete panel sets timeScale to 0, so Restart must set it back to 1 as it reloads
		// the mission scene; Home leads to MainMenu and Next to LevelSelection.
		Mission(1);
		Play("send GamePlay showLevelComplete", "click Restart", "wait 0.1");
		Assert.Equal(("Police_Dog_City 2", 1f), (Scene, Time.timeScale));
		Assert.Null(Find("LevelComplete"));
		Play("send GamePlay showLevelComplete", "click Home", "wait 0.1");
		Assert.Equal("MainMenu", Scene);
		Mission(1);
		Play("send GamePlay showLevelComplete", "click Next", "wait 0.1");
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void ParkingFillsWhileTheCarStaysAndRunsTheNextStep()
	{
		// One second of staying leaves the bar between 0.1 and 0.5 full, so filling it takes more
		// than 2 s.
		Level2Objective();
		Play("click OK", "stay Parking2 Car 1");
		Image bar = Find("ParkingBar2").GetComponent<Image>();
		Assert.InRange(bar.fillAmount, 0.1f, 0.5f);
		// A pedestrian, moved by code outside this project, walks out of the zone.
		new GameObject("Pedestrian").AddComponent<Collider>();
		// Only the car leaving resets the zone: another collider's exit leaves the bar as it was,
		// while the car's exit empties it within a second.
		Play("exit Parking2 Pedestrian");
		Assert.NotEqual(0f, bar.fillAmount);
		Play("exit Parking2 Car", "wait 1");
		Assert.Equal(0f, bar.fillAmount);
		// From empty, 2.5 s fill the bar and run the next step: a new camera, the Clue, the car
		// held kinematic and the zone's map marker off.
		Play("stay Parking2 Car 2.5");
		Assert.Equal(1f, bar.fillAmount);
		Assert.NotNull(Find("StartCam3Lvl2"));
		Assert.NotNull(Find("Clue"));
		Assert.True(Game.vehicles[0].GetComponent<Rigidbody>().isKinematic);
		Assert.False(Find("Parking2").GetComponent<MapMarker>().isActive);
		// One more second in the zone removes its area and shows the next objective, freezing play
		// again.
		Play("stay Parking2 Car 1");
		Assert.Null(Find("Parking2 Area"));
		Assert.Equal("Follow footsteps to catch the Robber. We may find any clue.", Text("ObjectiveText").text);
		Assert.Equal(0f, Time.timeScale);
		// After OK and 6.1 s the dog stands at the vehicle's DogPosition with its controls and
		// camera, and a second clock, Time1, reads "01 : 54" and loses 3 s over 3 s of waiting.
		Play("click OK", "wait 6.1");
		Assert.NotNull(Find("DogControls"));
		Assert.NotNull(Find("Main Camera"));
		Assert.Equal(Game.vehicles[0].transform.Find("DogPosition").position, Find("Dog").transform.position);
		Assert.Equal("01 : 54", Text("Time1").text);
		Play("wait 3");
		Assert.Equal("01 : 51", Text("Time1").text);
	}

	[Fact]
	public void LevelOneFromItsFirstCameraToTheCountdown()
	{
		// Level 1's opening, timed from the mission's start: the robber car starts kinematic with
		// its AI off, the AI comes on by 3.1 s, physics by 4.1 s with the girl shocked, and the
		// camera follows the robber by 9.1 s.
		Mission(1);
		GameObject robber = Find("Robber Car");
		Assert.True(robber.GetComponent<Rigidbody>().isKinematic);
		Assert.False(robber.GetComponent<RCC_AICarController>().enabled);
		Play("wait 3.1");
		Assert.True(robber.GetComponent<RCC_AICarController>().enabled);
		Play("wait 1");
		Assert.False(robber.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal("Shocked", Find("Girl").GetComponent<Animator>().state);
		Play("wait 5");
		Assert.Equal(robber.transform, Find("RCC Camera").GetComponent<RCC_Camera>().playerCar);
		// By 13.1 s the second camera shows and the girl is calling, by 31.1 s she is gone, and at
		// 38.2 s the third camera has closed, the siren and lights are on, the minimap follows
		// vehicle 0 and the first objective shows; OK starts a 1 min 30 s countdown.
		Play("wait 4");
		Assert.Null(Find("StartCam1"));
		Assert.NotNull(Find("StartCam2"));
		Assert.Equal("Calling", Find("Girl").GetComponent<Animator>().state);
		Play("wait 18");
		Assert.Null(Find("Girl"));
		Assert.NotNull(Find("StartCam3"));
		Play("wait 7.1");
		Assert.Equal("PoliceSiren", Music);
		Assert.NotNull(Find("AlertLights1"));
		Assert.Equal(Game.vehicles[0].transform, Find("MiniMap").GetComponent<MapCanvasController>().playerTransform);
		Assert.True(robber.GetComponent<MapMarker>().enabled);
		Assert.NotNull(Find("LifeBar"));
		Assert.Null(Find("StartCam3"));
		Assert.Equal(Game.sequenceWiseObjectives[0], Text("ObjectiveText").text);
		Play("click OK");
		Assert.Equal("01 : 30", Text("Time").text);
	}

	[Fact]
	public void LevelTwoFromItsFirstCameraToLevelComplete()
	{
		Mission(2);
		// 27.1 s of dialogue reach the same objective that Skip and 5.1 s reach in
		// Level2Objective.
		Play("wait 27.1");
		Assert.Null(Find("StartCamLvl2"));
		Assert.Equal(Game.sequenceWiseObjectives[1], Text("ObjectiveText").text);
		// After the parking step and the Clue, DogView reveals the footprints one by one: the
		// first within 0.5 s, the second not yet at that point.
		Play("click OK", "stay Parking2 Car 3.5", "click OK", "wait 6.1", "enter Clue Dog", "click DogView");
		GameObject footprints = Find("Footprints");
		Assert.False(footprints.transform.GetChild(0).gameObject.activeSelf);
		Play("wait 0.5");
		Assert.True(footprints.transform.GetChild(0).gameObject.activeSelf);
		Assert.False(footprints.transform.GetChild(1).gameObject.activeSelf);
		Play("wait 2", "enter SmellPoint Dog", "click Smell", "wait 2.1");
		GameObject sniffDog = Find("SniffDog");
		Assert.Equal("walk_d1", sniffDog.GetComponent<Animator>().state);
		// Reaching Scent1 stops the sniffing dog to play Smell, still at 1.9 s and moving again by
		// 2.1 s; Scent3 ends the trail, shows the end camera, and the level completes between 7.9
		// and 8.1 s later with 400 Cash.
		Play("enter Scent1 SniffDog");
		Vector3 stopped = sniffDog.transform.position;
		Play("wait 1.9");
		Assert.Equal(stopped, sniffDog.transform.position);
		Assert.Equal("Smell", sniffDog.GetComponent<Animator>().state);
		Play("wait 0.2");
		Assert.NotEqual(stopped, sniffDog.transform.position);
		Play("enter Scent2 SniffDog", "wait 2.1", "enter Scent3 SniffDog");
		Assert.Null(Find("SniffDog"));
		Assert.NotNull(Find("EndCamLvl2"));
		Play("wait 7.9");
		Assert.Null(Find("LevelComplete"));
		Play("wait 0.2");
		Assert.NotNull(Find("LevelComplete"));
		Assert.Equal(400, PlayerPrefs.GetInt("Cash", 0));
	}

	[Fact]
	public void LevelThreeFromItsFirstCameraToLevelComplete()
	{
		Mission(3);
		Assert.NotNull(Find("Police Car 3"));
		Assert.Null(Find("Robber"));
		// Level 3's policemen take turns from 10.2 s; by 18.2 s the second camera shows, by 28.3 s
		// one is on the phone, the Wireless object appears by 29.3 s, and by 42.3 s they are gone
		// and the camera follows vehicle 0.
		Play("wait 10.2");
		Transform policemen = Find("Policemen").transform;
		Animator first = policemen.Find("Police man").GetComponent<Animator>(), second = policemen.Find("Police man 1").GetComponent<Animator>();
		Assert.Equal(("Talking1", "Idle"), (first.state, second.state));
		Play("wait 2");
		Assert.Equal("Talking2", second.state);
		Play("wait 6");
		Assert.NotNull(Find("StartCam2Lvl3"));
		Assert.Equal("Talking2", first.state);
		Play("wait 10.1");
		Assert.Equal("TalkingOnPhone", second.state);
		Assert.Null(Find("Wireless"));
		Play("wait 1");
		Assert.NotNull(Find("Wireless"));
		Assert.False(first.enabled);
		Play("wait 13");
		Assert.Null(Find("Policemen"));
		Assert.Equal(Game.vehicles[0].transform, Find("RCC Camera").GetComponent<RCC_Camera>().playerCar);
		Assert.Equal(Game.sequenceWiseObjectives[2], Text("ObjectiveText").text);
		Play("click OK", "stay Parking3 Car 3.5");
		Assert.Equal("Chase robber and attack him.", Text("ObjectiveText").text);
		Play("click OK", "wait 6.1");
		Assert.NotNull(Find("Robber"));
		Assert.NotNull(Find("DogControls"));
		// The dog reaching the Robber removes the dog, a frame later halves timeScale to 0.5 with
		// alert lights on, and the level completes between 17.9 and 18.1 s of waiting later.
		Play("enter Robber Dog");
		Assert.Null(Find("Dog"));
		Play("wait 0.1");
		Assert.Equal(0.5f, Time.timeScale);
		Assert.NotNull(Find("AlertLights3"));
		Play("wait 17.9");
		Assert.Null(Find("LevelComplete"));
		Play("wait 0.2");
		Assert.NotNull(Find("LevelComplete"));
	}

	[Fact]
	public void LevelFourFromItsFirstCameraToLevelComplete()
	{
		Mission(4);
		// Level 4's sequence: the first camera, hostages and HandsUp music by 6.1 s, the animators
		// and Phone4 by 18.6 s, the second camera and RecPanel by 32.1 s, then the RecPanel closes
		// and the objective shows by 46.1 s.
		Play("wait 6.1");
		Assert.NotNull(Find("StartCam1Lvl4"));
		Assert.NotNull(Find("Hostages"));
		Assert.Equal("HandsUp", Music);
		Play("wait 12.5");
		Assert.True(Find("Robber2 Body").GetComponent<Animator>().enabled);
		Assert.Equal("HandsUp", Find("Hostage1").GetComponent<Animator>().state);
		Assert.True(Find("Reporter").GetComponent<Animator>().enabled);
		Assert.NotNull(Find("Phone4"));
		Play("wait 13.5");
		Assert.NotNull(Find("StartCam2Lvl4"));
		Assert.NotNull(Find("RecPanel"));
		Play("wait 14");
		Assert.Null(Find("RecPanel"));
		Assert.Equal(Game.sequenceWiseObjectives[3], Text("ObjectiveText").text);
		// Parking in level 4 switches from driving to the FPS kit: the player body is placed at
		// PlayerPosition4, and the car controls, RCC camera and dummy enemy are hidden.
		Play("click OK", "stay Parking4 Car 2.5");
		Assert.NotNull(Find("fpsMain"));
		Assert.NotNull(Find("FpsCanvas"));
		Assert.NotNull(Find("Enemies"));
		Assert.NotNull(Find("NpcManager"));
		Assert.Null(Find("CarControls"));
		Assert.Null(Find("RCC Camera"));
		Assert.Null(Find("Dummy Enemy"));
		Assert.Equal(Find("PlayerPosition4").transform.position, Find("Player Body").transform.position);
		Assert.True(Find("Weapons").GetComponent<PlayerWeapons>().cameraToggleState);
		// The car stays parked in the zone while the FPS kit walks the player on.
		Transform body = Find("Player Body").transform;
		body.position = body.position + new Vector3(0, 0, 5);
		Vector3 walked = body.position;
		// Staying on in the zone must not put the player back at PlayerPosition4, though it turns
		// the camera toggle off; 1.1 s more bring the next objective, and four kills complete the
		// level.
		Play("stay Parking4 Car 2");
		Assert.Equal(walked, body.position);
		Assert.False(Find("Weapons").GetComponent<PlayerWeapons>().cameraToggleState);
		Play("stay Parking4 Car 1.1");
		Assert.Equal("Take down the robbers. They are heavily armed and very dangerous.", Text("ObjectiveText").text);
		Play("click OK", "send GamePlay KillCount", "send GamePlay KillCount", "send GamePlay KillCount", "send GamePlay KillCount");
		Assert.NotNull(Find("LevelComplete"));
	}

	[Fact]
	public void LevelFiveFromItsFirstCameraThroughBothParkingZones()
	{
		Mission(5);
		// Level 5's recording panel shows the Caller by 5.2 s and closes by 15.2 s, and the
		// objective follows by 19.2 s.
		Play("wait 5.2");
		Assert.NotNull(Find("RecPanel"));
		Assert.Equal("Caller", Text("Speaker").text);
		Play("wait 10");
		Assert.Null(Find("RecPanel"));
		Assert.NotNull(Find("StartCam2Lvl2 (5)"));
		Play("wait 4");
		Assert.Equal(Game.sequenceWiseObjectives[4], Text("ObjectiveText").text);
		Image bar = Find("ParkingBar5").GetComponent<Image>();
		// 3.5 s in Parking5 disable its bar and show the inspection objective; after OK the car is
		// kinematic at 1 s with the suspect's hands up, and free again by 4 s, when the Suspect is
		// gone.
		Play("click OK", "stay Parking5 Car 3.5");
		Assert.NotNull(Find("Spot"));
		Assert.NotNull(Find("StartCam4Lvl5"));
		Assert.False(bar.enabled);
		Assert.Equal("Inspect the cars and find the suspect's car.", Text("ObjectiveText").text);
		Play("click OK", "wait 1");
		Assert.Equal("HandsUp", Find("Suspect").GetComponent<Animator>().state);
		Assert.True(Game.vehicles[0].GetComponent<Rigidbody>().isKinematic);
		Play("wait 3");
		Assert.False(Game.vehicles[0].GetComponent<Rigidbody>().isKinematic);
		Assert.Null(Find("Suspect"));
		// The second zone, Parking5_1, completes the level after between 3.3 and 3.5 s of staying.
		Play("stay Parking5_1 Car 3.3");
		Assert.Null(Find("LevelComplete"));
		Play("stay Parking5_1 Car 0.2");
		Assert.NotNull(Find("LevelComplete"));
	}

	[Fact]
	public void HandlerFollowsTheDog()
	{
		// The handler is stepped about one frame at a time, 0.017 s being roughly 1/60 s: once the
		// dog moves 5 units on, the handler runs toward the dog's PolicemanPosition, switches to
		// Walk once the gap falls to about 2 units, and stands Idle within 0.5 units a second
		// later.
		Level2Objective();
		Play("click OK", "stay Parking2 Car 3.5", "click OK", "wait 6.1");
		Transform dog = Find("Dog").transform, handler = Find("DogData").transform.Find("Police man");
		Animator animator = handler.GetComponent<Animator>();
		Assert.Equal("Idle", animator.state);
		// The dog controller, which is not part of this code, moves the dog 5 units on.
		dog.position = dog.position + new Vector3(0, 0, 5);
		float Gap() => Vector3.Distance(handler.position, dog.Find("PolicemanPosition").position);
		float before = Gap();
		Play("wait 0.017");
		Assert.True(Gap() < before);
		Assert.Equal("Run", animator.state);
		Vector3 toLookPoint = dog.Find("LookPoint").position - handler.position;
		// Turning forward by the handler's rotation and scaling it to the LookPoint distance must
		// land within 0.01 of the LookPoint offset, meaning the handler faces LookPoint as it
		// runs.
		Assert.True(Vector3.Distance(handler.rotation * Vector3.forward * Vector3.Distance(toLookPoint, new Vector3()), toLookPoint) < 0.01f);
		while (Gap() > 2f)
		{
			Play("wait 0.017");
		}
		Play("wait 0.017");
		Assert.Equal("Walk", animator.state);
		Play("wait 1");
		Assert.True(Gap() < 0.5f);
		Assert.Equal("Idle", animator.state);
	}
}

// The scenes that Unity would load from its scene files, built in code: objects, the project's
// scripts with their inspector fields set, and buttons wired to the scripts' handlers. Names are
// unique in a scene; art is left out.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Maps each scene name to the method that builds it. Program.Start loads "MainMenu" by this
	/// same string. A "load" command passes the whole rest of its line, trimmed, so "load
	/// Police_Dog_City 2" keeps the space inside the key.
	/// </summary>
	public static void Register()
	{
		FrameLoop.scenes["MainMenu"] = MainMenu;
		FrameLoop.scenes["LevelSelection"] = LevelSelection;
		FrameLoop.scenes["Police_Dog_City 2"] = PoliceDogCity;
	}

	/// <summary>
	/// Creates a named object, parents it (a null parent leaves it at the root) and sets its own
	/// active flag. GameObject.Find does not return an object made with active false, or one under
	/// an inactive parent. Program's click, send and trigger commands therefore report it as
	/// missing until something turns it on.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject made = new GameObject(name);
		made.transform.SetParent(parent?.transform);
		made.SetActive(active);
		return made;
	}

	/// <summary>
	/// Program.Click invokes exactly this listener. It does so only when it finds the object active
	/// and the Button is enabled and interactable, so a button made with active false cannot be
	/// tapped until something activates it.
	/// </summary>
	static Button MakeButton(string name, GameObject parent, UnityAction onClick, bool active = true)
	{
		Button button = Make(name, parent, active).AddComponent<Button>();
		button.onClick.AddListener(onClick);
		return button;
	}

	static Text MakeText(string name, GameObject parent)
	{
		return Make(name, parent).AddComponent<Text>();
	}

	// What every scene holds: the SoundManager with both sources and a blank clip named for each
	// cue, and the ads manager.
	static void Common()
	{
		// soundSource sits on the SoundManager object itself and musicSource on its child "Music".
		// Program.Show reads both through Playing.
		SoundManager sounds = Make("SoundManager").AddComponent<SoundManager>();
		sounds.soundSource = sounds.gameObject.AddComponent<AudioSource>();
		sounds.musicSource = Make("Music", sounds.gameObject).AddComponent<AudioSource>();
		// Each name in NameOfSounds needs a public instance field of the same name on
		// SoundManager, case ignored. If there is none, GetField returns null and the SetValue
		// call below throws.
		foreach (string cue in Enum.GetNames(typeof(SoundManager.NameOfSounds)))
		{
			// Each clip is named for its cue, so Playing prints the cue's enum name as the clip
			// that is playing.
			typeof(SoundManager).GetField(cue, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
				.SetValue(sounds, new AudioClip { name = cue });
		}
		Make("AdsSDKManager").AddComponent<DorvaRa.AdsSDKManager>();
	}

	static GameObject Loading(GameObject canvas)
	{
		// The object starts active with its text already set; MainMenu and LevelSelection each
		// hand it to their script as Loading.
		Text loading = Make("Loading", canvas).AddComponent<Text>();
		loading.text = "Loading...";
		return loading.gameObject;
	}

	static void MainMenu()
	{
		GameObject canvas = Make("Canvas");
		mainMenuScript menu = Make("Menu", canvas).AddComponent<mainMenuScript>();
		menu.Loading = Loading(canvas);
		// Each handler is a method group bound to this one menu component, so a tap calls that
		// instance's method with no arguments.
		MakeButton("Play", canvas, menu.play);
		MakeButton("Trucks", canvas, menu.Trucks);
		MakeButton("MoreApps", canvas, menu.moreApps);
		MakeButton("RateUs", canvas, menu.RateUs);
		Make("Main Camera").AddComponent<Camera>();
		Common();
	}

	static void LevelSelection()
	{
		GameObject canvas = Make("Canvas");
		levelSelectionScript levels = Make("Levels", canvas).AddComponent<levelSelectionScript>();
		levels.forestLevel = Make("LevelPanel", canvas);
		// Five slots each: slides[i] holds the button for level i+1, and forestLevels[i] holds the
		// Lock object made under that button.
		levels.slides = new Button[5];
		levels.forestLevels = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// Each pass makes a fresh local for its lambda to capture, so tapping Level3 calls
			// forestLevelClicked(3). A lambda that captured i would read the value i holds after
			// the loop, 5, on every button.
			int level = i + 1;
			levels.slides[i] = MakeButton("Level" + level, levels.forestLevel, () => levels.forestLevelClicked(level));
			levels.forestLevels[i] = Make("Lock" + level, levels.slides[i].gameObject);
		}
		// Back and the five level buttons sit under LevelPanel, while Forest, UnlockAll, Play and
		// Home sit directly on the canvas. The script keeps the UnlockAll and Play objects, not
		// their Button components.
		MakeButton("Back", levels.forestLevel, levels.BackToModeSelection);
		MakeButton("Forest", canvas, levels.ForestLevelClicked);
		levels.unlockAllLevels = MakeButton("UnlockAll", canvas, levels.UnlockAll).gameObject;
		levels.playButton = MakeButton("Play", canvas, levels.playuttonlicked).gameObject;
		MakeButton("Home", canvas, levels.Home);
		levels.Loading = Loading(canvas);
		Make("Main Camera").AddComponent<Camera>();
		Common();
	}

	// The shared parts of Police_Dog_City 2 that the levels' scripts point at.
	static GamePlay game;
	/// <summary>
	/// These fields are overwritten each time PoliceDogCity runs, so after a reload the Level
	/// methods wire the new scene's objects. They must all be set before Level1 to Level5 read
	/// them.
	/// </summary>
	static RCC_Demo rcc;
	static GameObject hud, fader, fadePanel, miniMap, carCamera, carControls, dialoguePanel, gameCanvas;
	static GameObject dogData, dog, dogCamera, dogControls, fpsMain, fpsCanvas, npcManager, skip, objectiveDialog, recPanel;
	static Text objectiveText, speaker, line;
	static Image portrait;

	static void PoliceDogCity()
	{
		// HUD is made first because every panel and control set below is parented to it.
		hud = Make("HUD");
		game = Make("GamePlay").AddComponent<GamePlay>();
		rcc = Make("RCC_Demo").AddComponent<RCC_Demo>();
		game.rccDemoScript = rcc.gameObject;
		game.vehicles = new[] { Vehicle("Car"), Vehicle("Truck") };
		// The conversion keeps the order of game.vehicles, so index 0 is Car and index 1 is Truck
		// in both arrays. RCC_Demo.Spawn takes vehicles[selectedCarIndex], turns it on, and points
		// an RCC_Camera it finds at that car.
		rcc.vehicles = Array.ConvertAll(game.vehicles, vehicle => vehicle.GetComponent<RCC_CarControllerV3>());
		game.dummyPoliceCars = new[] { Make("Dummy Police Car", null, false) };
		game.dummyPoliceTrucks = new[] { Make("Dummy Police Truck", null, false) };
		game.levelWiseSpawnPoints = new GameObject[5];
		game.sequenceWiseLevels = new GameObject[5];
		game.levelWiseCutscenes = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// Spawn points step 100 along x: Spawn1 sits at (100,0,0) and Spawn5 at (500,0,0).
			game.levelWiseSpawnPoints[i] = At(Make("Spawn" + (i + 1)), 100 * (i + 1), 0);
			// LookRotation(1,0,i) faces +x for level 1 and turns toward +z as i grows; Spawn3, for
			// example, faces (1,0,2).
			game.levelWiseSpawnPoints[i].transform.rotation = Quaternion.LookRotation(new Vector3(1, 0, i));
			// Level and cutscene roots start inactive, so everything the Level methods build under
			// them stays hidden until a root is turned on.
			game.sequenceWiseLevels[i] = Make("Level" + (i + 1), null, false);
			game.levelWiseCutscenes[i] = Make("Cutscene" + (i + 1), null, false);
		}
		// All of GamePlay's per-level arrays have five entries, and index i stands for level i+1.
		game.sequenceWiseObjectives = new[]
		{
			"Chase the robber's car and stop him.",
			"Drive to the house that was robbed and park in the marked spot.",
			"Drive to the docks and park in the marked spot.",
			"Drive to the bank and park in the marked spot.",
			"Drive to the parking lot and park in the marked spot.",
		};
		game.levelWiseTime = new[] { 90, 125, 300, 300, 300 };
		// An empty array is given rather than null.
		game.toSkip = new GameObject[0];

		// The chained assignment stores one object in both the static field and GamePlay, so the
		// zones and cameras wired later share that very dialog.
		objectiveDialog = game.objectiveDialog = Make("ObjectiveDialog", hud, false);
		objectiveText = game.objectiveTextUI = MakeText("ObjectiveText", objectiveDialog);
		MakeButton("OK", objectiveDialog, game.OkButtonClick);
		game.levelCompletePanel = Make("LevelComplete", hud, false);
		MakeButton("Next", game.levelCompletePanel, game.NextButtonClick);
		MakeButton("Restart", game.levelCompletePanel, game.RestartButtonClick);
		MakeButton("Home", game.levelCompletePanel, game.HomeButtonClick);
		game.levelFailPanel = Make("LevelFail", hud, false);
		// FailRestart, FailHome and PauseHome call the same handlers as Restart and Home. They
		// need their own names because Click looks buttons up by name, and names are unique in a
		// scene.
		MakeButton("FailRestart", game.levelFailPanel, game.RestartButtonClick);
		MakeButton("FailHome", game.levelFailPanel, game.HomeButtonClick);
		game.pausePanel = Make("PausePanel", hud, false);
		MakeButton("Resume", game.pausePanel, game.ResumeButtonListener);
		MakeButton("PauseHome", game.pausePanel, game.HomeButtonClick);
		MakeButton("Pause", hud, game.PauseButtonListener);
		// Skip starts inactive. The same object goes to GamePlay and, through the skip field, to
		// cutscene scripts in every level.
		skip = game.skipBtn = MakeButton("Skip", hud, game.SkipButtonListener, false).gameObject;

		// The car, dog and on-foot control sets each carry their own Time and TimeShade texts, and
		// all three sets start inactive.
		carControls = Make("CarControls", hud, false);
		game.timeText = MakeText("Time", carControls);
		game.timeShadeText = MakeText("TimeShade", carControls);
		dogControls = Make("DogControls", hud, false);
		game.timeText1 = MakeText("Time1", dogControls);
		game.timeShadeText1 = MakeText("TimeShade1", dogControls);
		fpsCanvas = Make("FpsCanvas", hud, false);
		game.timeText2 = MakeText("Time2", fpsCanvas);
		game.timeShadeText2 = MakeText("TimeShade2", fpsCanvas);

		fadePanel = Make("FadePanel", hud);
		// The panel starts active and opaque black. FadingSript rewrites only this Image's alpha
		// and keeps its r, g and b, so its fades move between black and clear.
		fadePanel.AddComponent<Image>().color = new Color(0f, 0f, 0f, 1f);
		fader = Make("Fader");
		// Cutscene scripts receive the Fader object as fadeControl, not its FadingSript component.
		fader.AddComponent<FadingSript>().fadePanel = fadePanel;
		miniMap = Make("MiniMap", hud);
		miniMap.AddComponent<MapCanvasController>();
		// The car camera starts inactive. Several cutscene scripts receive it as playerCamera or
		// rccCamera.
		carCamera = Make("RCC Camera", null, false);
		carCamera.AddComponent<Camera>();
		carCamera.AddComponent<RCC_Camera>();
		// Every Dialogue call shares this panel and its Portrait, Speaker and Line, so all
		// conversations draw into one place.
		dialoguePanel = Make("DialoguePanel", hud, false);
		portrait = Make("Portrait", dialoguePanel).AddComponent<Image>();
		speaker = MakeText("Speaker", dialoguePanel);
		line = MakeText("Line", dialoguePanel);
		gameCanvas = Make("GameCanvas", null, false);
		recPanel = MakeText("RecPanel", hud).gameObject;
		// The text is set before the object is turned off, so it already reads REC whenever it is
		// turned on.
		recPanel.GetComponent<Text>().text = "REC";
		recPanel.SetActive(false);

		// The dog rig: the handler follows the dog, whose LookPoint he faces.
		dogData = Make("DogData", null, false);
		FollowDog handler = Make("Police man", dogData).AddComponent<FollowDog>();
		handler.gameObject.AddComponent<Animator>();
		dog = Make("Dog", dogData);
		dog.tag = "Dog";
		// Program.Trigger passes this Collider to a zone's scripts. If an object lacks a Collider,
		// the trigger command returns without sending anything and without printing a word.
		dog.AddComponent<Collider>();
		dog.AddComponent<Animator>();
		// An empty array, not null, lets splineMove.Update return at its length check even after
		// StartMove is called.
		dog.AddComponent<SWS.splineMove>().waypoints = new Transform[0];
		// At sets world positions. With the dog at the origin, PolicemanPosition lands at (-1,0,0)
		// and LookPoint at (0,0,2).
		handler.defaultPolicemanPosition = At(Make("PolicemanPosition", dog), -1, 0);
		At(Make("LookPoint", dog), 0, 2);
		handler.target = dog;
		handler.maxDistance = 2f;
		handler.minDistance = 0.5f;
		dogCamera = Make("Main Camera", dogData);
		dogCamera.AddComponent<Camera>();

		// The on-foot rig: the player's body first, the weapons fourth.
		fpsMain = Make("fpsMain", null, false);
		Make("Player Body", fpsMain);
		Make("FPS Camera", fpsMain).AddComponent<Camera>();
		Make("Arms", fpsMain);
		Make("Weapons", fpsMain).AddComponent<PlayerWeapons>();
		// fpsObjects pairs the on-foot rig with its canvas.
		game.fpsObjects = new[] { fpsMain, fpsCanvas };
		npcManager = Make("NpcManager", null, false);
		Common();

		// The Level methods read the static fields set above, so they run last. Each receives
		// GamePlay's level root and cutscene root at index i for level i+1.
		Level1(game.sequenceWiseLevels[0], game.levelWiseCutscenes[0]);
		Level2(game.sequenceWiseLevels[1], game.levelWiseCutscenes[1]);
		Level3(game.sequenceWiseLevels[2], game.levelWiseCutscenes[2]);
		Level4(game.sequenceWiseLevels[3], game.levelWiseCutscenes[3]);
		Level5(game.sequenceWiseLevels[4], game.levelWiseCutscenes[4]);
	}

	static GameObject WithAnimator(string name, GameObject parent, bool active = true)
	{
		GameObject animated = Make(name, parent, active);
		animated.AddComponent<Animator>();
		return animated;
	}

	/// <summary>
	/// Only x and z are given, and y is always 0. The position is set in world space, so a moved
	/// parent does not offset the child.
	/// </summary>
	static GameObject At(GameObject placed, float x, float z)
	{
		placed.transform.position = new Vector3(x, 0f, z);
		return placed;
	}

	static GameObject Vehicle(string name)
	{
		// Both vehicles are built active at the origin and tagged Player. Each gets a DogPosition
		// child at (2,0,0).
		GameObject vehicle = Make(name);
		vehicle.tag = "Player";
		vehicle.AddComponent<RCC_CarControllerV3>();
		vehicle.AddComponent<Rigidbody>();
		vehicle.AddComponent<Collider>();
		At(Make("DogPosition", vehicle), 2, 0);
		return vehicle;
	}

	// A camera object carrying its camera script.
	static T Cam<T>(string name, GameObject parent, bool active) where T : Component, new()
	{
		// The Camera is added before the script, and the script is returned so the caller can wire
		// its fields.
		GameObject camera = Make(name, parent, active);
		camera.AddComponent<Camera>();
		return camera.AddComponent<T>();
	}

	static void Dialogue(GameObject camera, string first, string second, params string[] lines)
	{
		// The conversation script joins the camera's own script on the same object. Its two
		// sprites are blank, each named after one of the two speakers, and the lines are kept in
		// the order given.
		StartSceneCamController talk = camera.AddComponent<StartSceneCamController>();
		talk.gameCanvas = gameCanvas;
		talk.DialoguePanel = dialoguePanel;
		talk.characterImage = portrait;
		talk.char1Image = new Sprite { name = first };
		talk.char2Image = new Sprite { name = second };
		talk.firstPerson = first;
		talk.secondPerson = second;
		talk.NameText = speaker;
		talk.DialogueText = line;
		talk.sequenceWiseDialogues = lines;
	}

	// A parking zone with its map marker, in an area that the zone turns off when it is done.
	static T Zone<T>(string name, GameObject area) where T : Component, new()
	{
		// The caller makes the area inactive, so the zone stays hidden until its area is turned
		// on. Each zone's name is its area's name without " Area".
		GameObject zone = Make(name, area);
		zone.AddComponent<MapMarker>();
		return zone.AddComponent<T>();
	}

	static Image Bar(string name, GameObject parent)
	{
		Image bar = Make(name, parent).AddComponent<Image>();
		// Show lists every enabled Image whose name contains "Bar", which is why each parking
		// bar's name carries that word. At 0 it prints 0%, and a fill of 0.75 prints 75%.
		bar.fillAmount = 0f;
		return bar;
	}

	// The car part of levels 2, 4 and 5: siren, the player's car, the parking area, the objective.
	static void Drive(StartCam2Lvl2 camera, GameObject policeCar, GameObject alertLights, GameObject parking)
	{
		// Levels 2, 4 and 5 wire their drive camera the same way, each on its own StartCam2Lvl2.
		camera.fadePanel = fadePanel;
		camera.controlsPanel = carControls;
		camera.playerCamera = carCamera;
		camera.fadeControl = fader;
		camera.playerCar = policeCar;
		camera.alertLights = alertLights;
		camera.rccDemoScript = rcc;
		camera.miniMap = miniMap;
		camera.skipButton = skip;
		camera.objectiveDialog = objectiveDialog;
		camera.parking = parking;
	}

	static void Level1(GameObject level, GameObject cutscene)
	{
		// The girl and the robber car start active, but they stay hidden under the inactive level
		// root.
		GameObject girl = WithAnimator("Girl", level);
		GameObject robberCar = Make("Robber Car", level);
		robberCar.AddComponent<RCC_AICarController>();
		robberCar.AddComponent<RCC_CarControllerV3>();
		robberCar.AddComponent<MapMarker>();
		robberCar.AddComponent<Rigidbody>();
		GameObject phone = Make("MobilePhone", level, false);
		GameObject callingPose = Make("GirlCallingPose", level);
		callingPose.transform.rotation = Quaternion.LookRotation(new Vector3(-1, 0, 0));
		GameObject policeCar = Make("Police Car 1", level, false);
		GameObject alertLights = Make("AlertLights1", level, false);
		GameObject lifeBar = Make("LifeBar", hud, false);
		lifeBar.AddComponent<Image>();

		// Only StartCam1 starts active. Each camera script holds the next camera's object: cam1
		// holds cam2's, and cam2 holds cam3's.
		StartCam1 cam1 = Cam<StartCam1>("StartCam1", cutscene, true);
		StartCam2 cam2 = Cam<StartCam2>("StartCam2", cutscene, false);
		StartCam3 cam3 = Cam<StartCam3>("StartCam3", cutscene, false);
		cam1.girl = girl;
		cam1.robberCar = robberCar;
		cam1.StartCamera1 = cam1.gameObject;
		cam1.StartCamera2 = cam2.gameObject;
		cam1.playerCamera = carCamera;
		cam1.fadeControl = fader;

		Dialogue(cam2.gameObject, "Girl", "Police", "Help! A man took my bag!", "Where are you?", "At the bank on Main Street.");
		cam2.startCamera3 = cam3.gameObject;
		cam2.fadeControl = fader;
		cam2.girl = girl;
		cam2.mobilePhone = phone;
		cam2.girlPositionCalling = callingPose;
		cam2.skipButton = skip;
		// Both the phone and StartCam3's object go on the skip list.
		cam2.toSkip = new[] { phone, cam3.gameObject };

		cam3.fadePanel = fadePanel;
		cam3.controlsPanel = carControls;
		cam3.playerCamera = carCamera;
		cam3.fadeControl = fader;
		cam3.playerCar = policeCar;
		cam3.alertLights = alertLights;
		cam3.robberCar = robberCar;
		cam3.rccDemoScript = rcc;
		cam3.miniMap = miniMap;
		cam3.skipButton = skip;
		cam3.objectiveDialog = objectiveDialog;
		cam3.lifeBar = lifeBar;
	}

	static void Level2(GameObject level, GameObject cutscene)
	{
		GameObject witness = WithAnimator("Witness", level);
		GameObject phone = Make("Phone2", level, false);
		GameObject policeCar = Make("Police Car 2", level, false);
		GameObject alertLights = Make("AlertLights2", level, false);
		GameObject parking = Make("Parking2 Area", level, false);
		GameObject clue = Make("Clue", level, false);
		GameObject footprints = Make("Footprints", level, false);
		for (int i = 1; i <= 5; i++)
		{
			// Footprint1 to Footprint5 sit at x 201 to 205 and z 10. Each starts inactive inside
			// an inactive group, so turning on Footprints alone still leaves every footprint
			// hidden.
			At(Make("Footprint" + i, footprints, false), 200 + i, 10);
		}
		// The sniffing dog starts inactive at (200,0,20) and carries the Dog tag, a Collider and
		// an Animator like the rig's dog.
		GameObject sniffDog = At(Make("SniffDog", level, false), 200, 20);
		sniffDog.tag = "Dog";
		sniffDog.AddComponent<Collider>();
		sniffDog.AddComponent<Animator>();
		SWS.splineMove sniffRun = sniffDog.AddComponent<SWS.splineMove>();
		GameObject arrest = Make("Arrest2", level, false);

		StartCamLvl2 cam1 = Cam<StartCamLvl2>("StartCamLvl2", cutscene, true);
		GameObject cutAway = Make("CutAway2", cutscene, false);
		cutAway.AddComponent<Camera>();
		StartCam2Lvl2 cam2 = Cam<StartCam2Lvl2>("StartCam2Lvl2", cutscene, false);
		StartCam3Lvl2 cam3 = Cam<StartCam3Lvl2>("StartCam3Lvl2", cutscene, false);
		GameObject sniffCamera = Make("SniffCam", cutscene, false);
		sniffCamera.AddComponent<Camera>();
		EndCamLvl2 end = Cam<EndCamLvl2>("EndCamLvl2", cutscene, false);

		Dialogue(cam1.gameObject, "Witness", "Police", "Officer, my house was robbed!", "Stay there. We are coming.");
		cam1.fadeControl = fader;
		cam1.startCamera1 = cutAway;
		cam1.startCamera2 = cam2.gameObject;
		cam1.girl = witness;
		cam1.skipButton = skip;
		cam1.mobilePhone = phone;
		cam1.miniMap = miniMap;
		// The cut-away camera, the phone and the police car go on the skip list.
		cam1.toSkip = new[] { cutAway, phone, policeCar };
		Drive(cam2, policeCar, alertLights, parking);

		// The Parking2 zone holds StartCam3Lvl2's object, the clue and the footprints.
		StopHandler stop = Zone<StopHandler>("Parking2", parking);
		stop.fillParkingImage = Bar("ParkingBar2", parking);
		stop.startCamera3 = cam3.gameObject;
		stop.clueObject = clue;
		stop.footprints = footprints;
		stop.objectiveDialog = objectiveDialog;
		stop.objectiveText = objectiveText;

		cam3.dogData = dogData;
		cam3.carControls = carControls;
		cam3.dogControls = dogControls;
		cam3.rccCamera = carCamera;
		cam3.miniMap = miniMap;
		cam3.rccDemoScript = rcc;
		cam3.fadeControl = fader;

		DestroyArrow arrow = clue.AddComponent<DestroyArrow>();
		clue.AddComponent<Halo>();
		Make("ClueMarker", clue).AddComponent<MapMarker>();
		arrow.footPrints = footprints;
		// The DogView and Smell buttons start inactive under DogControls. They can be tapped only
		// once both they and DogControls are active.
		arrow.dogViewBtn = MakeButton("DogView", dogControls, arrow.DogViewBtnListener, false).gameObject;
		arrow.dogCamera = dogCamera;

		DogSniff smell = Make("SmellPoint", level).AddComponent<DogSniff>();
		smell.gameObject.AddComponent<Halo>();
		Make("SmellMarker", smell.gameObject).AddComponent<MapMarker>();
		smell.dogData = dogData;
		smell.dogControls = dogControls;
		smell.smellDog = sniffDog;
		smell.smellBtn = MakeButton("Smell", dogControls, smell.SmellBtnListener, false).gameObject;
		smell.startCamera3 = sniffCamera;

		// The scent points at (200,0,30), (200,0,40) and (200,0,50) become the sniff dog's
		// waypoints in order. At splineMove's default speed of 2, a running, unpaused dog covers
		// each 10-unit leg in 5 seconds of scaled time and reaches Scent3 after 15.
		sniffRun.waypoints = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			SniffSense scent = At(Make("Scent" + (i + 1), level), 200, 30 + 10 * i).AddComponent<SniffSense>();
			scent.smellDog = sniffDog;
			scent.startCamera4 = end.gameObject;
			sniffRun.waypoints[i] = scent.transform;
		}
		// Only Scent3 carries the Finish tag.
		sniffRun.waypoints[2].gameObject.tag = "Finish";

		end.gamePlayScript = game.gameObject;
		end.sceneObjects = arrest;
		end.dogcontrols = dogControls;
		end.fadeControl = fader;
		end.miniMap = miniMap;
	}

	static void Level3(GameObject level, GameObject cutscene)
	{
		GameObject policeCar = Make("Police Car 3", level, false);
		GameObject robber = Make("Robber", level, false);
		GameObject policemen = Make("Policemen", level);
		WithAnimator("Police man", policemen);
		WithAnimator("Police man 1", policemen);
		GameObject wireless = Make("Wireless", level);
		GameObject alertLights = Make("AlertLights3", level, false);
		GameObject parking = Make("Parking3 Area", level, false);
		GameObject arrest = Make("Arrest3", level, false);

		// Only StartCamLvl3 starts active, and the chain runs from cam0 to cam1 to cam2 to cam3.
		// The Parking3 zone holds cam4's object, and the robber's SniffSense holds EndCamLvl3's.
		StartCamLvl3 cam0 = Cam<StartCamLvl3>("StartCamLvl3", cutscene, true);
		StartCam1Lvl3 cam1 = Cam<StartCam1Lvl3>("StartCam1Lvl3", cutscene, false);
		StartCam2Lvl3 cam2 = Cam<StartCam2Lvl3>("StartCam2Lvl3", cutscene, false);
		StartCam3Lvl3 cam3 = Cam<StartCam3Lvl3>("StartCam3Lvl3", cutscene, false);
		StartCam4Lvl3 cam4 = Cam<StartCam4Lvl3>("StartCam4Lvl3", cutscene, false);
		EndCamLvl3 end = Cam<EndCamLvl3>("EndCamLvl3", cutscene, false);

		cam0.fadeControl = fader;
		cam0.startCamera1 = cam1.gameObject;
		cam0.carControlls = carControls;
		cam0.policeCar = policeCar;
		cam0.robber = robber;
		cam0.playerCarCamera = carCamera;
		cam0.miniMap = miniMap;
		cam1.fadeControl = fader;
		cam1.startCamera2 = cam2.gameObject;
		cam1.sceneObjects = policemen;
		cam2.startCamera3 = cam3.gameObject;
		cam2.sceneObjects = policemen;

		Dialogue(cam3.gameObject, "Control", "Officer", "A robber is running near the docks.", "Copy that. On our way.");
		cam3.fadeControl = fader;
		cam3.objectiveDialog = objectiveDialog;
		cam3.carControls = carControls;
		cam3.rccCamera = carCamera;
		// StartCam3Lvl3 takes the RCC_Demo object here, while StartCam4Lvl3 below takes the
		// component, since the two scripts' fields differ in type.
		cam3.rccDemoScript = rcc.gameObject;
		cam3.sceneObjects = policemen;
		cam3.miniMap = miniMap;
		cam3.skipButton = skip;
		cam3.wireless = wireless;
		cam3.alertLights = alertLights;
		cam3.parking = parking;

		StopHandler2 stop = Zone<StopHandler2>("Parking3", parking);
		stop.fillParkingImage = Bar("ParkingBar3", parking);
		stop.startCamera4 = cam4.gameObject;
		stop.objectiveDialog = objectiveDialog;
		stop.objectiveText = objectiveText;

		cam4.dogData = dogData;
		cam4.carControls = carControls;
		cam4.dogControls = dogControls;
		cam4.rccCamera = carCamera;
		cam4.miniMap = miniMap;
		cam4.rccDemoScript = rcc;
		cam4.robber = robber;
		cam4.fadeControl = fader;

		// The dog catches the robber: the scent point is the robber himself.
		robber.tag = "Finish";
		// Here smellDog is the shared rig's dog, not a separate sniffing dog as in level 2.
		SniffSense caught = robber.AddComponent<SniffSense>();
		caught.smellDog = dog;
		caught.startCamera4 = end.gameObject;

		end.fadeControl = fader;
		end.gamePlayScript = game.gameObject;
		end.sceneObjects = arrest;
		end.alertLights = alertLights;
		end.miniMap = miniMap;
		end.dogControls = dogControls;
		end.dogCamera = dogCamera;
	}

	static void Level4(GameObject level, GameObject cutscene)
	{
		GameObject robbers = Make("Robbers", level, false);
		for (int i = 1; i <= 2; i++)
		{
			// Each robber is an empty parent whose "Body" child carries a disabled Animator.
			WithAnimator("Robber" + i + " Body", Make("Robber" + i, robbers)).GetComponent<Animator>().enabled = false;
		}
		GameObject hostages = Make("Hostages", level, false);
		WithAnimator("Hostage1", hostages);
		WithAnimator("Hostage2", hostages);
		// The reporter starts inactive, with its Animator disabled.
		GameObject reporter = WithAnimator("Reporter", level, false);
		reporter.GetComponent<Animator>().enabled = false;
		GameObject phone = Make("Phone4", level, false);
		GameObject policeCar = Make("Police Car 4", level, false);
		GameObject alertLights = Make("AlertLights4", level, false);
		GameObject parking = Make("Parking4 Area", level, false);
		GameObject enemies = Make("Enemies", level, false);
		GameObject dummyEnemy = Make("Dummy Enemy", level);
		// PlayerPosition4 sits at (420,0,30).
		GameObject playerPosition = At(Make("PlayerPosition4", level), 420, 30);

		StartCamLvl4 cam0 = Cam<StartCamLvl4>("StartCamLvl4", cutscene, true);
		StartCam1Lvl4 cam1 = Cam<StartCam1Lvl4>("StartCam1Lvl4", cutscene, false);
		StartCam2Lvl4 cam2 = Cam<StartCam2Lvl4>("StartCam2Lvl4", cutscene, false);
		// The suffix keeps this drive camera's name apart from level 2's, because names stay
		// unique in a scene.
		StartCam2Lvl2 drive = Cam<StartCam2Lvl2>("StartCam2Lvl2 (4)", cutscene, false);

		cam0.fadeControl = fader;
		cam0.miniMap = miniMap;
		cam0.carControlls = carControls;
		cam0.startCamera1 = cam1.gameObject;
		cam0.fpsMain = fpsMain;
		cam0.fpsControls = fpsCanvas;
		cam0.npcManager = npcManager;

		Dialogue(cam1.gameObject, "Reporter", "Police", "Armed men are holding people in the bank!", "Stay back. We are coming.");
		cam1.fadeControl = fader;
		cam1.startCamera2 = cam2.gameObject;
		cam1.robbers = robbers;
		cam1.hostages = hostages;
		cam1.reporter = reporter;
		cam1.mobilePhone = phone;
		cam1.skip = skip;
		cam1.toSkip = new[] { phone, cam2.gameObject };
		cam2.recPanel = recPanel;
		cam2.startCamera3 = drive.gameObject;
		Drive(drive, policeCar, alertLights, parking);

		// The Parking4 zone receives both car pieces and on-foot pieces: the car camera and
		// canvas, the on-foot rig and canvas, the enemies and PlayerPosition4.
		StopHandler3 stop = Zone<StopHandler3>("Parking4", parking);
		stop.fillParkingImage = Bar("ParkingBar4", parking);
		stop.objectiveDialog = objectiveDialog;
		stop.objectiveText = objectiveText;
		stop.miniMap = miniMap;
		stop.fpsMain = fpsMain;
		stop.enemies = enemies;
		stop.NpcManager = npcManager;
		stop.dummyEnemy = dummyEnemy;
		stop.rccCamera = carCamera;
		stop.rccCanvas = carControls;
		stop.fpsCanvas = fpsCanvas;
		stop.playerPosition = playerPosition;
	}

	static void Level5(GameObject level, GameObject cutscene)
	{
		GameObject policeCar = Make("Police Car 5", level, false);
		GameObject alertLights = Make("AlertLights5", level, false);
		GameObject parking = Make("Parking5 Area", level, false);
		GameObject lastParking = Make("Parking5_1 Area", level, false);
		GameObject spot = Make("Spot", level, false);
		GameObject suspect = WithAnimator("Suspect", level);
		GameObject drugDeal = Make("Drug Deal", level, false);
		foreach (string car in new[] { "Parked Car 1", "Parked Car 2", "Suspect Car" })
		{
			// The two parked cars and the suspect's car each get a DrugCarController and start
			// active.
			Make(car, level).AddComponent<DrugCarController>();
		}

		// Only StartCamLvl5 starts active. Its chain leads to the drive camera, then the Parking5
		// zone, then StartCam4Lvl5, which holds the second parking area.
		StartCamLvl5 cam0 = Cam<StartCamLvl5>("StartCamLvl5", cutscene, true);
		StartCam2Lvl2 drive = Cam<StartCam2Lvl2>("StartCam2Lvl2 (5)", cutscene, false);
		StartCam4Lvl5 cam4 = Cam<StartCam4Lvl5>("StartCam4Lvl5", cutscene, false);

		Dialogue(cam0.gameObject, "Caller", "Police", "A girl sells drugs from a car in the lot.", "We will find her car.");
		cam0.fadeControl = fader;
		cam0.miniMap = miniMap;
		cam0.carControlls = carControls;
		cam0.recPanel = recPanel;
		cam0.startCamera1 = drive.gameObject;
		cam0.skip = skip;
		cam0.toSkip = new[] { recPanel, policeCar };
		Drive(drive, policeCar, alertLights, parking);

		StopHandler5 stop = Zone<StopHandler5>("Parking5", parking);
		stop.fillParkingImage = Bar("ParkingBar5", parking);
		stop.startCamera3 = cam4.gameObject;
		stop.spot = spot;
		stop.objectiveDialog = objectiveDialog;
		stop.objectiveText = objectiveText;

		cam4.girl = suspect;
		cam4.sceneObjects = drugDeal;
		cam4.parking = lastParking;
		cam4.carControls = carControls;
		cam4.rccCamera = carCamera;
		cam4.miniMap = miniMap;
		cam4.rccDemoScript = rcc.gameObject;

		// The second zone sits in the area that StartCam4Lvl5 receives as parking. It is the only
		// zone in this level that receives the GamePlay object.
		StopHandler5_1 last = Zone<StopHandler5_1>("Parking5_1", lastParking);
		last.fillParkingImage = Bar("ParkingBar5_1", lastParking);
		last.gamePlayScript = game.gameObject;
	}
}

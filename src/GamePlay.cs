/*
 * Runs one mission scene. Start reads the chosen vehicle and level from PlayerPrefs, activates
 * that vehicle at the level's spawn point with that level's objects, cutscene and dummy police
 * set, and loads the level's time limit. Update pauses the game when the objective dialog appears.
 * OkButtonClick resumes play and starts the UpdateLevelTime countdown, which calls showlevelFail
 * once the time runs out. showLevelComplete, reached after the fourth KillCount or by a direct
 * call, pays 400 cash and may unlock the next level. Pause, resume and result buttons switch
 * timeScale and stopTimer or load other scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class GamePlay : MonoBehaviour
{

	public GameObject[] fpsObjects;
	public GameObject rccDemoScript;
	public GameObject[] vehicles;
	public GameObject[] levelWiseSpawnPoints;
	public int currentLevel;
	public int selectedVehicle;

	public bool testingMode;


	private int totalUnlockedLevels;
	private int killCount;

	public GameObject[] sequenceWiseLevels;
	public GameObject[] levelWiseCutscenes;
	public string[] sequenceWiseObjectives;
	public int[] levelWiseTime;
	//Dummy's;
	public GameObject[] dummyPoliceCars;
	public GameObject[] dummyPoliceTrucks;

	public Text objectiveTextUI;
	public GameObject objectiveDialog;
	public GameObject levelCompletePanel;
	public GameObject levelFailPanel;
	public GameObject pausePanel;

	public GameObject skipBtn;
	public GameObject[] toSkip;


	public Text timeText;

	public Text timeShadeText;

	public Text timeText1;

	public Text timeShadeText1;

	public Text timeText2;

	public Text timeShadeText2;

	/// <summary>
	/// totalTime is the seconds left; minutes and seconds are worked out from it on each countdown
	/// tick.
	/// </summary>
	int totalTime, minutes, seconds;
	/// <summary>
	/// When true, the countdown keeps redrawing but stops subtracting seconds.
	/// </summary>
	bool stopTimer;

	private int totalCash;
	/// <summary>
	/// Guards showLevelComplete, so the cash reward and unlock happen once per scene load.
	/// </summary>
	private bool finished;
	private bool objectiveShown;
	


	// Use this for initialization
	void Start()
	{
		Time.timeScale = 1;
		stopTimer = false;
		killCount = 0;
		totalCash = 0;
		finished = false;
		objectiveShown = false;
		Debug.Log(totalCash);
		totalUnlockedLevels = PlayerPrefs.GetInt("ForestLevelUnlocked", 1);
		selectedVehicle = PlayerPrefs.GetInt("SelectedVehicle", 0);

		GameObject[] DummyPolice = null;
		switch (selectedVehicle)
		{
			case 0:
				DummyPolice = dummyPoliceCars;
				break;
			case 1:
				DummyPolice = dummyPoliceTrucks;
				break;
		}

		for (int i = 0; i < DummyPolice.Length; i++)
		{
			DummyPolice[i].SetActive(true);
		}
		GameObject activeVehicle = null;

		for (int i = 0; i < vehicles.Length; i++)
		{
			if (i == this.selectedVehicle)
			{
				activeVehicle = vehicles[i];
				vehicles[i].SetActive(true);
			}
			else
			{
				vehicles[i].SetActive(false);
			}
		}
		// Passes the active vehicle's index to RCC_Demo so its car index matches the vehicle
		// enabled above.
		rccDemoScript.GetComponent<RCC_Demo>().selectedCarIndex = this.selectedVehicle;
		// In testingMode, currentLevel keeps its inspector value instead of the saved choice.
		if (!testingMode)
		{
			currentLevel = PlayerPrefs.GetInt("forestLevelNumber", 1);

		}


		// for loops of sequence
		for (int i = 1; i <= sequenceWiseLevels.Length; i++)
		{
			sequenceWiseLevels[i - 1].SetActive(false);
			levelWiseCutscenes[i - 1].SetActive(false);
		}
		// Levels are 1-based here. For example, currentLevel 3 enables sequenceWiseLevels[2] and
		// levelWiseCutscenes[2], spawns at levelWiseSpawnPoints[2] and takes its time from
		// levelWiseTime[2].
		for (int i = 1; i <= sequenceWiseLevels.Length; i++)
		{
			// Level 4 shows fpsObjects for four real seconds through enableFps; every other level
			// hides them at once.
			if (currentLevel == 4)
			{
				StartCoroutine(enableFps());
			}

			else
			{
				for (int j = 0; j < fpsObjects.Length; j++)
				{
					fpsObjects[j].SetActive(false);
				}
			}
			if (i == currentLevel)
			{
				sequenceWiseLevels[i - 1].SetActive(true);
				levelWiseCutscenes[i - 1].SetActive(true);
				activeVehicle.transform.position = levelWiseSpawnPoints[i - 1].transform.position;
				activeVehicle.transform.rotation = levelWiseSpawnPoints[i - 1].transform.rotation;
				totalTime = levelWiseTime[i - 1];
				
			}
			else
			{
				sequenceWiseLevels[i - 1].SetActive(false);
				levelWiseCutscenes[i - 1].SetActive(false);
			}
		}

		Debug.Log("totalUnlockedLevels : " + totalUnlockedLevels);
		Debug.Log("currentLevel : " + currentLevel);

	}
	private void Update()
	{
		if (!objectiveShown)
		{
			if (objectiveDialog.active)
			{


				// The text is filled only when empty, and OkButtonClick clears it. The loop
				// matches currentLevel only up to totalUnlockedLevels, so a level above the
				// unlocked count gets no objective text.
				if (objectiveTextUI.text.Equals(string.Empty))
				{
					for (int i = 1; i <= totalUnlockedLevels; i++)
					{
						if (i == currentLevel)
						{
							objectiveTextUI.text = sequenceWiseObjectives[i - 1];
						}
					}
				}
				
				// Setting objectiveShown stops Update from pausing again on every frame;
				// OkButtonClick resets it.
				objectiveShown = true;
				Time.timeScale = 0;
			}
		}
	}
	/// <summary>
	/// Waits in real time, so the display keeps refreshing at timeScale 0, and only stopTimer halts
	/// the count. For example, totalTime 125 gives minutes 2 and seconds 5, shown as "02 : 05".
	/// </summary>
	IEnumerator UpdateLevelTime()
	{
		// "00 : 00" stays on screen for one real second. Then totalTime drops to -1, the loop ends
		// and the level fails.
		while (totalTime >= 0)
		{
			minutes = totalTime / 60;
			seconds = totalTime % 60;
			if (seconds < 10)
			{
				timeText.text = "0" + minutes + " : " + "0" + seconds;
				timeShadeText.text = "0" + minutes + " : " + "0" + seconds;
				timeText1.text = "0" + minutes + " : " + "0" + seconds;
				timeShadeText1.text = "0" + minutes + " : " + "0" + seconds;
				timeText2.text = "0" + minutes + " : " + "0" + seconds;
				timeShadeText2.text = "0" + minutes + " : " + "0" + seconds;
			}
			else
			{

				timeText.text = "0" + minutes + " : " + seconds;
				timeShadeText.text = "0" + minutes + " : " + seconds;
				timeText1.text = "0" + minutes + " : " + seconds;
				timeShadeText1.text = "0" + minutes + " : " + seconds;
				timeText2.text = "0" + minutes + " : " + seconds;
				timeShadeText2.text = "0" + minutes + " : " + seconds;
			}
			yield return new WaitForSecondsRealtime(1f);
			if (!stopTimer)
			{
				totalTime--;
			}
		}

		showlevelFail();
	}
	
	/// <summary>
	/// Activates only the last toSkip entry, hides the others, and finishes the conversation on
	/// every active StartSceneCamController.
	/// </summary>
	public void SkipButtonListener()
	{
		for (int i = 0; i < toSkip.Length; i++)
		{
			if (i == toSkip.Length - 1)
			{
				toSkip[i].SetActive(true);
			}
			else
			{
				toSkip[i].SetActive(false);
			}
		}
		StartSceneCamController[] obj = FindObjectsOfType<StartSceneCamController>();
		for (int i = 0; i < obj.Length; i++)
		{
			if (obj[i].gameObject.active)
			{
				obj[i].FinishConversation();
			}
		}

		skipBtn.SetActive(false);
	}
	public void OkButtonClick()
	{
		Time.timeScale = 1;
		objectiveTextUI.text = string.Empty;
		objectiveDialog.SetActive(false);
		objectiveShown = false;
		// The coroutine is started by name so this StopCoroutine call can find it. totalTime is
		// not reset, so a restart carries on from the remaining seconds.
		StopCoroutine("UpdateLevelTime");
		StartCoroutine("UpdateLevelTime");
	}

	public void showLevelComplete()
	{
		if (!finished)
		{
			DorvaRa.AdsSDKManager manager = FindObjectOfType<DorvaRa.AdsSDKManager>();
			if (manager != null)
			{
				manager.ShowAdd();
			}
			// Reads the saved Cash balance again here, so the reward adds to the stored total.
			totalCash = PlayerPrefs.GetInt("Cash", 0);
			totalCash += 400;
			PlayerPrefs.SetInt("Cash", totalCash);
			levelCompletePanel.SetActive(true);
			// Unlocks the next level only when the highest unlocked level is finished; replaying
			// an earlier level leaves the count alone.
			if (currentLevel == totalUnlockedLevels)
			{
				PlayerPrefs.SetInt("ForestLevelUnlocked", totalUnlockedLevels + 1);
			}
			SoundManager.PlaySound(SoundManager.NameOfSounds.LevelComplete);
			Time.timeScale = 0f;
			stopTimer = true;
			// The countdown ends with the mission, so a later Resume cannot let it run out behind the panel.
			StopCoroutine("UpdateLevelTime");
			finished = true;
		}
	}
	/// <summary>
	/// Called by the countdown when time runs out; unlike showLevelComplete, it has no finished
	/// guard.
	/// </summary>
	public void showlevelFail()
	{
		DorvaRa.AdsSDKManager manager = FindObjectOfType<DorvaRa.AdsSDKManager>();
		if (manager != null)
		{
			manager.ShowAdd();
		}
		levelFailPanel.SetActive(true);
		SoundManager.PlaySound(SoundManager.NameOfSounds.LevelFail);
		Time.timeScale = 0f;
	}
	public void NextButtonClick()
	{
		Time.timeScale = 1;
		SceneManager.LoadSceneAsync("LevelSelection");
	}
	public void RestartButtonClick()
	{
		Time.timeScale = 1;
		SceneManager.LoadSceneAsync("Police_Dog_City 2");
	}
	public void HomeButtonClick()
	{
		Time.timeScale = 1;
		SceneManager.LoadSceneAsync("MainMenu");
	}
	public void PauseButtonListener()
	{
		DorvaRa.AdsSDKManager manager = FindObjectOfType<DorvaRa.AdsSDKManager>();
		if (manager != null)
		{
			manager.ShowAdd();
		}
		pausePanel.SetActive(true);
		// The countdown coroutine keeps running in real time; this flag only stops it from
		// subtracting.
		stopTimer = true;
		SoundManager.PlaySound(SoundManager.NameOfSounds.Silent);
		Time.timeScale = 0;
	}
	public void ResumeButtonListener()
	{
		Time.timeScale = 1;
		pausePanel.SetActive(false);
		stopTimer = false;
		RCC_Camera rccCamera = FindObjectOfType<RCC_Camera>();
		if (rccCamera != null)
		{
			// stopTimer was just set to false, so the choice of sound depends only on whether the
			// camera object is active.
			if (rccCamera.gameObject.active && !stopTimer)
			{
				SoundManager.PlaySound(SoundManager.NameOfSounds.PoliceSiren);
			}
			else
			{
				SoundManager.PlaySound(SoundManager.NameOfSounds.Crime);
			}
		}
		else
		{
			SoundManager.PlaySound(SoundManager.NameOfSounds.Crime);
		}
	}

	public void KillCount()
	{
		killCount++;
		Debug.Log(killCount);
		// Only the fourth kill triggers completion; later kills fail the equality check.
		if (killCount == 4)
		{
			showLevelComplete();
		}
	}

	IEnumerator enableFps()
	{
		for (int i = 0; i < fpsObjects.Length; i++)
		{
			fpsObjects[i].SetActive(true);
		}
		yield return new WaitForSecondsRealtime(4);
		for (int i = 0; i < fpsObjects.Length; i++)
		{
			fpsObjects[i].SetActive(false);
		}
	}

}

/*
 * Drives the level selection screen. Start disables the play button, writes 10 to
 * ForestLevelUnlocked, shows every entry of forestLevels again, and then checkUnlockLevels hides
 * the unlocked entries and disables the locked slide buttons. Choosing a level saves it as
 * forestLevelNumber, which GamePlay reads later, and loads the TruckSelection 1 scene after two
 * real seconds. The script also shows a delayed ad and re-runs checkUnlockLevels whenever
 * WeldaTiaIAP.onLevelsUnlocked fires.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DorvaRa;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class levelSelectionScript : MonoBehaviour
{
	public GameObject[] forestLevels;
	public Button[] slides;
	public GameObject forestLevel;

	public GameObject Loading;

	public GameObject unlockAllLevels;
	public GameObject playButton;

	private int totalUnlockedLevel;

	private void OnEnable()
	{
		WeldaTiaIAP.onLevelsUnlocked += checkUnlockLevels;
	}
	private void OnDisable()
	{
		WeldaTiaIAP.onLevelsUnlocked -= checkUnlockLevels;
	}
	// Use this for initialization
	void Start()
	{
		Time.timeScale = 1;

		StartCoroutine(showAd(5f));

		playButton.GetComponent<Button>().interactable = false;
		Loading.SetActive(false);


		// Sets the saved unlock count to 10 right before the check, so slides up to index 9 stay
		// interactable.
		PlayerPrefs.SetInt("ForestLevelUnlocked", 10);

		// Must run before checkUnlockLevels, because it shows every forestLevels entry and the
		// check then hides only the unlocked ones.
		InactiveAllButtons();

		checkUnlockLevels();
		ForestLevelClicked();
		SoundManager.PlaySound(SoundManager.NameOfSounds.MainMenu);
	}

	void checkUnlockLevels()
	{
		totalUnlockedLevel = PlayerPrefs.GetInt("ForestLevelUnlocked", 1);
		// Hides the first totalUnlockedLevel entries, capped at the array length; for example, 3
		// unlocked hides entries 0 to 2.
		for (int i = 0; i < totalUnlockedLevel && i < forestLevels.Length; i++)
		{
			forestLevels[i].SetActive(false);
		}
		if (totalUnlockedLevel > 9)
		{
			unlockAllLevels.SetActive(false);
		}
		for (int i = 0; i < slides.Length; i++)
		{
			// Slides are only ever disabled here, so a later rise in the count never re-enables
			// them.
			if (i >= totalUnlockedLevel)
			{
				slides[i].interactable = false;
			}
		}
	}

	// Update is called once per frame
	void Update()
	{

	}
	void InactiveAllButtons()
	{
		for (int i = 0; i < forestLevels.Length; i++)
		{
			forestLevels[i].SetActive(true);
		}
		forestLevel.SetActive(false);
	}
	public void ForestLevelClicked()
	{
		forestLevel.SetActive(true);
	}

	public void BackToModeSelection()
	{
		forestLevel.SetActive(false);
	}
	public void forestLevelClicked(int index)
	{
		playButton.GetComponent<Button>().interactable = true;
		SoundManager.PlaySound(SoundManager.NameOfSounds.Button);
		// The index is saved exactly as passed in, and GamePlay treats it as a 1-based level
		// number.
		PlayerPrefs.SetInt("forestLevelNumber", index);
		StartCoroutine(play());
	}

	public void Home()
	{
		SoundManager.PlaySound(SoundManager.NameOfSounds.Button);
		SceneManager.LoadSceneAsync("MainMenu");
	}

	IEnumerator play()
	{
		SoundManager.PlaySound(SoundManager.NameOfSounds.Button);
		Loading.SetActive(true);
		yield return new WaitForSecondsRealtime(2f);
		SceneManager.LoadSceneAsync("TruckSelection 1");
	}
	public void playuttonlicked()
	{
		StartCoroutine(play());
	}

	public void UnlockAll()
	{
		SoundManager.PlaySound(SoundManager.NameOfSounds.Button);
	}

	IEnumerator showAd(float delay)
	{
		// WaitForSeconds uses scaled time, and Start sets timeScale to 1 before this runs.
		yield return new WaitForSeconds(delay);
		AdsSDKManager manager = FindObjectOfType<AdsSDKManager>();
		if (manager != null)
		{
			manager.ShowAdd();
		}
	}

}

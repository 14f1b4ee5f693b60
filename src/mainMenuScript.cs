/*
 * Drives the main menu. Start shows a top banner, plays menu music and requests an ad after five
 * real seconds; both ad calls are skipped when no AdsSDKManager is in the scene. The buttons play
 * a click sound, show the loading overlay and load the level selection or truck selection scene
 * synchronously, or open store pages in the browser.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DorvaRa;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class mainMenuScript : MonoBehaviour
{
	public GameObject Loading;

	private void Start()
	{
		AdsSDKManager manager = FindObjectOfType<AdsSDKManager>();
		if (manager != null)
		{
			manager.showBanner(AdPosition.Top);
		}

		Time.timeScale = 1;
		Loading.SetActive(false);
		StartCoroutine(showAd(5f));
		SoundManager.PlaySound(SoundManager.NameOfSounds.MainMenu);
	}
	public void play()
	{
		SoundManager.PlaySound(SoundManager.NameOfSounds.Button);
		Loading.SetActive(true);
		SceneManager.LoadScene("LevelSelection");
	}
	public void Trucks()
	{
		SoundManager.PlaySound(SoundManager.NameOfSounds.Button);
		Loading.SetActive(true);
		SceneManager.LoadScene("TruckSelection");
	}
	IEnumerator playmainMenu(float delay)
	{
		yield return new WaitForSeconds(delay);
		SoundManager.PlaySound(SoundManager.NameOfSounds.MainMenu);
	}
	public void moreApps()
	{
		SoundManager.PlaySound(SoundManager.NameOfSounds.Button);
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void RateUs()
	{
		SoundManager.PlaySound(SoundManager.NameOfSounds.Button);
		// Builds the store page address from the running app's identifier.
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
	}

	IEnumerator showAd(float delay)
	{
		yield return new WaitForSecondsRealtime(delay);
		AdsSDKManager manager = FindObjectOfType<AdsSDKManager>();
		if (manager != null)
		{
			manager.ShowAdd();
		}
	}
}

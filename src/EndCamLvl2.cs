/*
 * Plays the closing shot of the second level. Start shows the scene objects, hides the dog
 * controls and minimap, and makes the fade opaque. Update starts EndGame whenever the fade alpha
 * is exactly 1, and EndGame waits eight real-time seconds before asking GamePlay to show the
 * level-complete screen.
 */
using UnityEngine;
using System.Collections;

public class EndCamLvl2 : MonoBehaviour {

	public GameObject gamePlayScript;
	public GameObject sceneObjects;
	public GameObject dogcontrols;
	public GameObject fadeControl;
	public GameObject miniMap;

	bool startScene;
	bool endScene;

	// Use this for initialization
	void Start () 
	{
		sceneObjects.SetActive (true);
		dogcontrols.SetActive (false);
		miniMap.SetActive (false);

		fadeControl.GetComponent<FadingSript>().alpha = 1f;
	}
	
	// Update is called once per frame
	void Update () {
		if (startScene)
			fadeControl.GetComponent<FadingSript>().FadeOut();

		if (fadeControl.GetComponent<FadingSript>().alpha == 1f)
			StartCoroutine(EndGame());
	}

	IEnumerator EndGame()
	{
		startScene = false;
		yield return new WaitForSecondsRealtime(8);

		gamePlayScript.GetComponent<GamePlay>().showLevelComplete();
	}


}

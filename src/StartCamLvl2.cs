/*
 * Opening phone-call scene of the second level. Start hides the minimap, shows the skip button and
 * phone, and gives toSkip to GamePlay. StartConversation idles the girl for eight seconds and
 * plays the call for five, deals the start event, swaps to startCamera1 and back, and finally sets
 * endScene. When goNext is set, Update fades in every frame until alpha is exactly 1, then
 * activates startCamera2 and disables this object.
 */
using UnityEngine;
using System.Collections;

public class StartCamLvl2 : MonoBehaviour {

	public GameObject fadeControl;

	bool startScene;
	bool endScene;
	public GameObject startCamera1;
	public GameObject startCamera2;
	public GameObject girl;
	public GameObject skipButton;
	public GameObject mobilePhone;
	public GameObject miniMap;
	public GameObject[] toSkip;

	// Use this for initialization
	void Start () {

		startScene = true;
		endScene = false;
		miniMap.SetActive (false);

		skipButton.SetActive(true);
		mobilePhone.SetActive(true);

		GamePlay gamePlay = FindObjectOfType<GamePlay>();
        if (gamePlay != null)
        {
            gamePlay.toSkip = toSkip;
        }
		
		StartCoroutine(StartConversation());
	}
	
	// Update is called once per frame
	void Update () {
		if (startScene)
			fadeControl.GetComponent<FadingSript>().FadeOut();

		if (this.gameObject.GetComponent<StartSceneCamController>().goNext)
		{
			startScene = false;
			endScene = true;

			if (endScene)
			{
				fadeControl.GetComponent<FadingSript>().FadeIn();
				FadeIn();
			}
		}
	}

	IEnumerator StartConversation()
	{
		girl.GetComponent<Animator>().Play("Idle");
		yield return new WaitForSecondsRealtime(8);
		girl.GetComponent<Animator>().Play("Calling");
		yield return new WaitForSecondsRealtime(5);
		
		this.gameObject.GetComponent<StartSceneCamController>().DealingStartEvent();

		// Unlike the other waits, this one uses scaled time, so it stretches or pauses with
		// Time.timeScale.
		yield return new WaitForSeconds(10);

		GetComponent<Camera>().enabled = false;
		startCamera1.SetActive(true);

		yield return new WaitForSecondsRealtime(10);

		startCamera1.SetActive(false);
		GetComponent<Camera>().enabled = true;
		startCamera1.SetActive(false);

		startScene = false;
		endScene = true;
	}

	void FadeIn()
	{
		if (fadeControl.GetComponent<FadingSript>().alpha == 1f)
		{
			GetComponent<Camera>().enabled = false;
			startCamera2.SetActive(true);
			skipButton.SetActive(false);
			girl.SetActive(false);
			this.gameObject.SetActive(false);
		}
	}

}

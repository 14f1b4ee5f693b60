/*
 * Plays the phone-call shot of the first level. Start makes the fade opaque, shows the phone and
 * skip button, gives toSkip to GamePlay, turns the girl to the calling pose and starts
 * StartConversation. After four real-time seconds, StartConversation asks StartSceneCamController
 * to deal the start event. Once that controller sets goNext, Update fades in every frame until
 * alpha reaches exactly 1, then switches to the third start camera and disables this one.
 */
using UnityEngine;
using System.Collections;

public class StartCam2 : MonoBehaviour {

	bool startScene;
	bool endScene;
	// Third start camera of the first level
	public GameObject startCamera3;
	public GameObject fadeControl;
	public GameObject girl;
	public GameObject mobilePhone;
	public GameObject girlPositionCalling;
	public GameObject skipButton;
	/// <summary>
	/// These are handed to GamePlay in Start, and only if a GamePlay exists in the scene.
	/// </summary>
	public GameObject[] toSkip;

	// Use this for initialization
	void Start () {
		startScene = true;
		endScene = false;

        fadeControl.GetComponent<FadingSript>().alpha = 1f;

		mobilePhone.SetActive(true);
		skipButton.SetActive(true);

		GamePlay gamePlay = FindObjectOfType<GamePlay>();
        if (gamePlay != null)
        {
            gamePlay.toSkip = toSkip;
        }
        girl.transform.rotation = girlPositionCalling.transform.rotation;
		StartCoroutine(StartConversation());
		startCamera3.SetActive(false);
	}

	// Update is called once per frame
	void Update () 
	{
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
		girl.GetComponent<Animator>().Play("Calling");
		yield return new WaitForSecondsRealtime(4);
		this.gameObject.GetComponent<StartSceneCamController>().DealingStartEvent();
	}

	void ActivateNextCamera()
	{
		startCamera3.SetActive(true);
		girl.SetActive(false);
		this.gameObject.SetActive(false);
	}

	void FadeIn()
	{
		if (fadeControl.GetComponent<FadingSript>().alpha == 1f)
		{
			ActivateNextCamera();
		}
	}

}

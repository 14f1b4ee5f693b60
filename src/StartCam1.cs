using UnityEngine;
using System.Collections;

/// <summary>
/// Opening cutscene: holds the robber car still, lets it drive off after a delay, follows it with
/// the player camera, then fades over to the second start camera.
/// </summary>
public class StartCam1 : MonoBehaviour {

	public GameObject girl;
	public GameObject robberCar;
	public GameObject StartCamera1;
	public GameObject StartCamera2;
	public GameObject playerCamera;
	public GameObject fadeControl;

	private bool startScene;
	private bool endScene;
	private bool robberReleased;

	// Use this for initialization
	void Start () {
		this.startScene = true;
		endScene = false;

		// disable start scene controller
		robberCar.GetComponent<RCC_AICarController>().enabled = false;
		robberCar.GetComponent<RCC_CarControllerV3>().enabled = false;
		robberCar.GetComponent<MapMarker>().enabled = false;
		// Kinematic keeps the car still even if something bumps it before it is released.
		robberCar.GetComponent<Rigidbody>().isKinematic = true;

		playerCamera.SetActive(false);

		// reset fade control
		fadeControl.GetComponent<FadingSript>().alpha = 1f;
	}
	
	// Update is called once per frame
	void Update () {
		if (startScene)
			fadeControl.GetComponent<FadingSript>().FadeOut();
		else if (endScene)
		{
			fadeControl.GetComponent<FadingSript>().FadeIn();
			FadeIn();
		}
	}

	void LateUpdate()
	{
		// The chain of coroutines starts once, on the first frame, and the delays below count from
		// there.
		if (!robberReleased)
		{
			robberReleased = true;
			StartCoroutine(RobberCarDrive());
		}
	}

	IEnumerator RobberCarDrive()
	{
		// wait to make story clear to player
		yield return new WaitForSecondsRealtime(3f);

		robberCar.GetComponent<RCC_AICarController>().enabled = true;
		robberCar.GetComponent<RCC_CarControllerV3>().enabled = true;

		StartCoroutine(Flew());
	}

	IEnumerator Flew()
	{
		// wait to make story clear to player
		yield return new WaitForSecondsRealtime(1f);
		// Physics is released one second after the controllers so the car has already started when
		// it can move.
		robberCar.GetComponent<Rigidbody>().isKinematic = false;

		StartCoroutine(FollowRobber());
	}

	IEnumerator FollowRobber()
	{
		girl.GetComponent<Animator>().enabled = true;
		girl.GetComponent<Animator>().Play("Shocked");
		yield return new WaitForSecondsRealtime(5f);

		StartCamera1.GetComponent<Camera>().enabled = false;
		playerCamera.SetActive(true);

		// Points the chase camera at the robber car rather than the player.
		playerCamera.GetComponent<RCC_Camera>().playerCar = robberCar.transform;

		StartCoroutine(ActivateNextCamera());
	}

	IEnumerator ActivateNextCamera()
	{
		yield return new WaitForSecondsRealtime(3f);

		startScene = false;
		endScene = true;
	}

	void FadeIn()
	{
		// The cameras switch only once the fade reaches exactly 1, so the change happens behind a
		// black screen.
		if (fadeControl.GetComponent<FadingSript>().alpha == 1f)
		{
			playerCamera.SetActive(false);
			StartCamera2.SetActive(true);
			StartCamera1.SetActive(false);
		}
	}

}

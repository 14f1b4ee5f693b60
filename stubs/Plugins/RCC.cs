// Stand-in of the car controller kit's scripts that the game calls (RCC_Demo, RCC_CarControllerV3,
// RCC_AICarController, RCC_Camera): no driving is simulated.
using UnityEngine;

public class RCC_Demo : MonoBehaviour
{
	public RCC_CarControllerV3[] vehicles;
	public int selectedCarIndex;
	public RCC_CarControllerV3 newVehicle;

	// The selected vehicle becomes the player's car, turned on, with the car camera on it.
	public void Spawn()
	{
		newVehicle = vehicles[selectedCarIndex];
		newVehicle.gameObject.SetActive(true);
		newVehicle.enabled = true;
		RCC_Camera carCamera = FindObjectOfType<RCC_Camera>();
		if (carCamera != null)
		{
			carCamera.playerCar = newVehicle.transform;
		}
	}
}

public class RCC_CarControllerV3 : MonoBehaviour
{
}

public class RCC_AICarController : MonoBehaviour
{
}

public class RCC_Camera : MonoBehaviour
{
	public Transform playerCar;
}

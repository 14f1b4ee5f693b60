// Stand-in of the FPS kit's weapon script (PlayerWeapons): only the field that the game sets.
using UnityEngine;

public class PlayerWeapons : MonoBehaviour
{
	public bool cameraToggleState;
}

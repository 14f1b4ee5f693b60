// Stand-in of the minimap kit's scripts that the game calls (MapMarker, MapCanvasController): no
// map is drawn.
using UnityEngine;

public class MapMarker : MonoBehaviour
{
	public bool isActive = true;
}

public class MapCanvasController : MonoBehaviour
{
	public Transform playerTransform;
}

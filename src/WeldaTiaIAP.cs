/*
 * Declares static events for unlocked levels and unlocked players that other scripts subscribe to;
 * its enable and disable hooks are empty.
 */
using UnityEngine;

public class WeldaTiaIAP : MonoBehaviour
{
	public int totalPlayers;
	public bool isMainMenu;
	public delegate void LevelsUnlocked();
	public static event LevelsUnlocked onLevelsUnlocked;

	public delegate void PlayersUnlocked();
	public static event PlayersUnlocked onPlayersUnlocked;

	void OnEnable()
	{
	}

	void OnDisable()
	{
	}
}

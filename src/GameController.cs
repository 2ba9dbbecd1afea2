using UnityEngine;

public class GameController : MonoBehaviour {

	/// <summary>
	/// Every enemy's fire takes from it; full at each scene's start.
	/// </summary>
	public static float playerHealth;

	void Start () {
		playerHealth = 100;
	}

	void Update () {
		// Out of health: handsup's game-over panel opens.
		if (playerHealth <= 0)
		{
			handsup.isGameOver = true;
		}
	}
}

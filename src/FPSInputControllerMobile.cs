using UnityEngine;

public class FPSInputControllerMobile : MonoBehaviour {

	/// <summary>
	/// Set by the player's first touch on the screen; the enemies hold fire until then.
	/// </summary>
	public static bool ShootBool;

	void Start () {
		ShootBool = false;
	}

	void Update () {
		if (Input.touchCount > 0)
		{
			ShootBool = true;
		}
	}
}

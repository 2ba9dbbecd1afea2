using UnityEngine;

public class FPSInputController : MonoBehaviour {

	/// <summary>
	/// Set by the player's first shot; the enemies hold fire until then.
	/// </summary>
	public static bool ShootBool;

	void Start () {
		ShootBool = false;
	}

	void Update () {
		if (Input.GetButtonDown ("Fire1"))
		{
			ShootBool = true;
		}
	}
}

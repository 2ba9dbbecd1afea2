/*
 * Plays the idle clip on the model and keeps the sniper firing component off until either
 * controller's static shoot flag is set.
 */
using UnityEngine;

public class Check3Level : MonoBehaviour {

	public FireEnemySniper Fe;

	public Transform Model;
	public AnimationClip Idle;

	void Awake()
	{
		Model.GetComponent<Animation>().Play(Idle.name);

	}
	void Start () {
		Fe = GetComponent<FireEnemySniper>();
		Fe.enabled = false;
	}

	void Update () {
		if (FPSInputController.ShootBool|| FPSInputControllerMobile.ShootBool) 
		{
			Fe.enabled = true;
		}
	}

}

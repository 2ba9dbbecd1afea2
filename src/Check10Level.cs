/*
 * Plays the idle clip on the model and keeps the FireEnemy component off until either controller's
 * static shoot flag turns it on.
 */
using UnityEngine;

public class Check10Level : MonoBehaviour {

	public FireEnemy Fe;

	public Transform Model;
	public AnimationClip Idle;

	void Awake()
	{
		Model.GetComponent<Animation>().Play(Idle.name);

	}
	void Start () {
		Fe = GetComponent<FireEnemy>();
		Fe.enabled = false;
	}
	
	void Update () {
		if (FPSInputController.ShootBool|| FPSInputControllerMobile.ShootBool) 
		{
			Fe.enabled = true;
		}
	}
	
}

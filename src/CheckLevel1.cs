/*
 * Plays the idle clip on the model and enables the pistol firing component once either input
 * controller's static shoot flag is set.
 */
using UnityEngine;

public class CheckLevel1 : MonoBehaviour {

	public FireEnemyPistol Fe;
	
	public Transform Model;
	public AnimationClip Idle;
	
	void Awake()
	{
		Model.GetComponent<Animation>().Play(Idle.name);

	}
	void Start () {
		Fe = GetComponent<FireEnemyPistol>();
		Fe.enabled = false;
	}
	
	void Update () {
		if (FPSInputController.ShootBool|| FPSInputControllerMobile.ShootBool) 
		{
			Invoke("GameOv",3.0f);
			Fe.enabled = true;
		}
	}
	
}

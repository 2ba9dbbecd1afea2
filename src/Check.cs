/*
 * When either input controller's static shoot flag is set, switches this object from patrolling to
 * firing.
 */
using UnityEngine;

public class Check : MonoBehaviour {

	public FireEnemyPistol Fe;
	public Patrolling p;
	public NavMeshAgent a;

	void Start () {
		Fe = GetComponent<FireEnemyPistol>();
		p = GetComponent<Patrolling>();
		a = GetComponent<NavMeshAgent> ();
	}

	void Update () {
		if (FPSInputController.ShootBool || FPSInputControllerMobile.ShootBool)
		{
			Fe.enabled = true;
			p.enabled = false;
			// Disabling the agent also stops its navigation movement.
			a.enabled = false;
		}
	}
}

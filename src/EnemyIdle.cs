/*
 * Moves the object in stages set by counter: toward the first target in an idle pose, then, once
 * the player shoots, running to the second target and idling there.
 */
using UnityEngine;

public class EnemyIdle : MonoBehaviour {

	public Transform[] Target;
	public float speed;
	/// <summary>
	/// 1 approaches Target[0], 2 runs to Target[1], and 3 leaves both movement branches inactive.
	/// </summary>
	int  counter;
	Transform _me;
	Animator anim;

	void Start () {

		counter = 1;
		if (!_me) {
			_me = transform;
		}

		anim = GetComponent<Animator> ();
	
	}

	void Update () {

		if (Target[0]!=null) {
			if(counter==1)
			{
				// This is the step per frame: for example, speed 3 at a deltaTime of 0.02 gives
				// 0.06 units.
				float Move = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, Target [0].position, Move);
				_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (Target [0].position - _me.position), Time.deltaTime * 9);
				// Keeps only the yaw, so the object never pitches toward higher or lower targets.
				_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);
				anim.SetBool("Run",false);
				anim.SetBool("Walk",false);
				anim.SetBool("Idle",true);
			
			}
		}
		if (Target[1]!=null) {
			if(counter==2)
			{
				float Move = speed * Time.deltaTime;
				transform.position = Vector3.MoveTowards (transform.position, Target [1].position, Move);
				_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (Target [1].position - _me.position), Time.deltaTime * 9);
				_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);
				anim.SetBool("Run",true);
				anim.SetBool("Walk",false);
				anim.SetBool("Idle",false);
			}
			// MoveTowards lands exactly on the target, so this equality check ends the run.
			if (transform.position==Target[1].position) {
				
				anim.SetBool("Run",false);
				anim.SetBool("Walk",false);
				
				anim.SetBool("Idle",true);
				counter=3;
				
			}
		}
		if (FPSInputController.ShootBool || FPSInputControllerMobile.ShootBool) 
		{
			counter=2;
			
		}
	
	}
}

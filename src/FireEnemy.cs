/*
 * Drives a shooting enemy. It idles for 5 seconds, then on every physics step it turns toward
 * checkHitByEnemy, plays the firing loop, spawns a flame that is destroyed almost at once, and
 * raycasts at the target. A hit on a collider tagged Player lowers GameController.playerHealth and
 * sets the static isDrawBloodTexture flag, which blooood reads and clears. Player_Hit is lowered
 * by reset_Flag and raised 0.8 seconds later by set_Flag, which spaces out the hit sound.
 */
using UnityEngine;

public class FireEnemy:MonoBehaviour {
	public Transform checkHitByEnemy;
	public GameObject flame;
	public Transform flamePos;
	public AudioClip FireSound;
	public AnimationClip Idle;
	public AnimationClip Firing;
	public Transform Model;
	
	private int counter;
	
	// Enemy Shoot//
	private Transform _me;
	public static bool isDrawBloodTexture= false;

	
	void Start()
	{



		if (!_me)
		{
			_me = transform;
		}
			
		
		Model.GetComponent<Animation>()[Idle.name].wrapMode = WrapMode.Loop;
		Model.GetComponent<Animation>()[Firing.name].wrapMode = WrapMode.Loop;
		
		Model.GetComponent<Animation>().Play(Idle.name);
		counter = 0;
		// Nothing resets counter, so once counterr runs the enemy fires on every fixed step.
		Invoke("counterr", 5f);
		if (GetComponent<AudioSource>())
		{	
			audiosource = GetComponent<AudioSource>();
		}
	}
	
	
	void Update() 
	{
		
		
	}


	void FixedUpdate () 
	{
		if (counter == 1) 
		{	
			// In FixedUpdate, Time.deltaTime is the fixed step, so at 0.02 s each step covers 18%
			// of the remaining angle.
			_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(checkHitByEnemy.position - _me.position), Time.deltaTime * 9f);
			_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);

			FIRE ();
		}
	}
	

	void FIRE() 
	{
		Model.GetComponent<Animation>().Play(Firing.name);
		GameObject _explosion = (GameObject)GameObject.Instantiate(flame, flamePos.transform.position, flamePos.transform.rotation);

		Destroy(_explosion,0.001f);
		Vector3 forward = checkHitByEnemy.transform.position - transform.position;    
		Vector3 origin= flamePos.transform.position;
		
		RaycastHit hit;
		int index = Random.Range(0, 5);
		// The ray starts at flamePos but points along the line from this transform to the target.
		if (Physics.Raycast(origin, forward, out hit))
		{
			if(hit.collider.tag == "Player")
			{

				isDrawBloodTexture = true ;
	

				// Damage repeats on each physics step that the ray stays on the player.
				GameController.playerHealth -= 0.5f;

				if(Player_Hit==true)
				{

					PlayerHit();
					reset_Flag();
					
					Invoke("set_Flag",0.8f);
				}

				// Bounce the ray off of what it hits
				Vector3 newDirectionOfRay = hit.point - transform.position;
				Vector3 reflectedVector = Vector3.Reflect(newDirectionOfRay, hit.normal);
				// Draw the original ray, then the bounced ray
				
				Debug.DrawLine(origin, hit.point, Color.red);
				Debug.DrawRay(hit.point, reflectedVector, Color.green);
			}//end player tag
		}
	}//fire close



	
	public AudioClip EnemyFireSound;
	private AudioSource audiosource;
	private bool Player_Hit = true;
	
	
	void PlayerHit() 
	{
		if (EnemyFireSound && audiosource != null)
		{
			audiosource.PlayOneShot(EnemyFireSound);	
		}
	}
	
	void reset_Flag()
	{
		Player_Hit = false;
	}
	
	void set_Flag()
	{
		Player_Hit = true;
	}
	
	void counterr()
	{
		counter = 1;
	}

}//end main;

/*
 * Works like FireEnemy with a shorter wind-up and lighter damage. One second after Start it begins
 * turning toward checkHitByEnemy on every physics step, playing the firing loop, spawning a flame
 * that is destroyed almost at once, and raycasting from flamePos. A ray that lands on a
 * Player-tagged collider subtracts 0.1 from GameController.playerHealth and sets this class's own
 * static isDrawBloodTexture, which blooood draws from and resets. The Player_Hit flag lets the hit
 * sound play at most once per 0.8 seconds.
 */
using UnityEngine;

public class FireEnemyPistol:MonoBehaviour
{
	public Transform checkHitByEnemy;
	public GameObject flame;
	public Transform flamePos;
	public AudioClip FireSound;
	public AnimationClip Idle;
	public AnimationClip Firing;
	public Transform Model;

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
		// counter stays 0 until this call fires, and no code returns it to 0.
		Invoke("counterr", 1f);
		if (GetComponent<AudioSource>())
		{	
			audiosource = GetComponent<AudioSource>();
		}
	}
	
	private int counter;
	
	// Enemy Shoot//
	private Transform _me;
	public static bool isDrawBloodTexture= false;
	private bool Player_Hit = true;
	public AudioClip EnemyFireSound;
	private AudioSource audiosource;

	void Update()
	{
		
		
	}
	
	
	void FixedUpdate () 
	{
		if (counter == 1) 
		{	
			// With a 0.02 s fixed step the Slerp factor is 0.18; the next line then flattens
			// eulerAngles to yaw only.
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
		
		if (Physics.Raycast(origin, forward, out hit))
		{
			if(hit.collider.tag == "Player")
			{

				isDrawBloodTexture = true ;
				Invoke("GameOv",3f);
				GameController.playerHealth -= 0.1f;
				
				// Only the first hit in each 0.8 s window plays the sound, since set_Flag is
				// queued only when the flag was up.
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

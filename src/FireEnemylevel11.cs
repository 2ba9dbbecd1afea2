/*
 * Drives an enemy that idles for five seconds and then turns toward checkHitByEnemy and fires on
 * every physics step. Start makes both the Idle and Firing clips loop, plays Idle, and schedules
 * counterr, which sets counter to 1 and opens the FixedUpdate gate. FIRE then replaces the idle
 * clip with the fire clip, spawns a muzzle flame that lasts about a frame, and raycasts from
 * flamePos. A Player hit lowers GameController.playerHealth by 0.05 and raises the shared blood
 * flag. Player_Hit limits the hit sound to one play per 0.8 s.
 */
using UnityEngine;

public class FireEnemylevel11 : MonoBehaviour
{
	public Transform checkHitByEnemy;
	public GameObject flame;
	public Transform flamePos;
	public AudioClip FireSound;
	public AnimationClip Idle;
	public AnimationClip Firing;
	public Transform Model;
	private int counter=0;
	/// <summary>
	/// Static and shared by all instances; this class sets it only to true.
	/// </summary>
	public static bool isDrawBloodTexture = false;
	private Transform _me;

	private AudioSource audiosource ;
	public AudioClip EnemyFireSound;
	
	/// <summary>
	/// True while a hit sound is allowed; set_Flag restores it 0.8 s after each play.
	/// </summary>
	bool Player_Hit = true;	
	
	// Use this for initialization
	void Start ()
	{
		
		
		if(!_me)
		{
			_me = transform;
		}			
		Model.GetComponent<Animation> ()[Idle.name].wrapMode = WrapMode.Loop;
		
		Model.GetComponent<Animation> ()[Firing.name].wrapMode = WrapMode.Loop;
		// Idle keeps looping until FIRE first plays the Firing clip, once counter turns 1.
		Model.GetComponent<Animation> ().Play (Idle.name);
		
		this.counter = 0;
		// counter stays 0 for five seconds, so FixedUpdate neither aims nor fires during that
		// time.
		this.Invoke("counterr",5);
		
		if (GetComponent<AudioSource>()) {
			
			this.audiosource = GetComponent<AudioSource> ();
		}
	
	}
	
	// Update is called once per frame
	void Update ()
	{


	}
	void FixedUpdate ()
	{
	
		if (this.counter==1) {
			
			// Each step rotates Time.deltaTime * 9 of the way to the target; at a 0.02 s step,
			// 0.18 of the gap.
			_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (checkHitByEnemy.position - _me.position), Time.deltaTime * 9);
			
			// Removes tilt so the enemy only turns left and right.
			_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);
			FIRE();
		}
	}
	void FIRE()
	{
		Model.GetComponent<Animation> ().Play (Firing.name);// Fire Clip Anim
		
		GameObject fireFlame = Instantiate (flame, flamePos.transform.position, flamePos.transform.rotation) as GameObject; // Fire Flame With gun
		// The flame exists for 0.001 s, so it shows for roughly one frame.
		Destroy (fireFlame, .001f);
		
		
		
		
		
		Vector3 direction = checkHitByEnemy.transform.position - transform.position;
		Vector3 origin = flamePos.transform.position;
		RaycastHit hit;
		
		int BloodChance = Random.Range (0, 5);
		// The first collider on the ray decides the outcome, and the ray has no length limit.
		if (Physics.Raycast (origin, direction,out hit)) {
			
			if(hit.collider.tag=="Player")
			{
				isDrawBloodTexture=true;///TO DRAW THE BLOOD TEXTURE ON CAMERA
				// 0.05 per physics step in which the ray hits the player.
				GameController.playerHealth-=.05f;//DAMAGE TO PLAYER
				
				
				// Damage lands on every step, but the sound is throttled to once per 0.8 s window.
				if(Player_Hit)
				{
					PlayerHit();
					reset_Flag();
					this.Invoke("set_Flag",.8f);								
				}
				
				// These values only drive the Scene-view debug lines.
				Vector3 Hit_Dir = (hit.point - transform.position);
				Vector3 Hit_DirReflect = Vector3.Reflect (Hit_Dir, hit.normal);
				Debug.DrawLine (origin, hit.point, Color.red);
				Debug.DrawRay (hit.point, Hit_DirReflect, Color.green);
			}
		}
		
	}
	void PlayerHit()
	{
		if (EnemyFireSound && audiosource!=null) {
			
			audiosource.PlayOneShot (EnemyFireSound);
			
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
		this.counter=1;
		
	}
}

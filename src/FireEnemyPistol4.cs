/*
 * Drives an enemy gunman that, after a one-second delay, turns toward checkHitByEnemy on each
 * physics step and fires. Start sets up the looping fire clip, hides Gameover and schedules
 * counterr, which sets counter to 1 and opens the FixedUpdate gate. Each FIRE call plays the clip,
 * spawns a short-lived muzzle flame and raycasts from flamePos. A Player hit lowers
 * GameController.playerHealth, raises the shared blood flag and schedules GameOv three seconds
 * later, while Player_Hit limits the hit sound to one play per 0.8 s.
 */
using UnityEngine;

public class FireEnemyPistol4 : MonoBehaviour
{
	public Transform checkHitByEnemy;
	public GameObject flame;
	public Transform flamePos;
	public AudioClip FireSound;
	public AnimationClip Firing;
	public Transform Model;
	private int counter=0;
	/// <summary>
	/// Static, so every instance of this class shares it; this class only ever sets it to true.
	/// </summary>
	public static bool isDrawBloodTexture = false;
	private AudioSource audiosource ;
	public AudioClip EnemyFireSound;
	private Transform _me;

	public GameObject Gameover;
	
	/// <summary>
	/// True means the next Player hit may play the hit sound.
	/// </summary>
	bool Player_Hit = true;	


	// Use this for initialization
	void Start ()
	{

		// Hidden at start; GameOv is the only place that shows it again.
		Gameover.SetActive (false);
		
		if(!_me)
		{
			_me = transform;
		}			
		Model.GetComponent<Animation> ()[Firing.name].wrapMode = WrapMode.Loop;


		this.counter = 0;
		// counter stays 0 until this runs one second later, so the enemy neither turns nor fires
		// before then.
		this.Invoke("counterr",1);
		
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
			
			// Slerp covers only a fraction of the remaining turn on each step: with a 0.02 s
			// physics step, Time.deltaTime * 9 is 0.18 of the angle left.
			_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (checkHitByEnemy.position - _me.position), Time.deltaTime * 9);
			
			// Zeroes pitch and roll so the enemy only turns about the vertical axis.
			_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);
			FIRE();
		}
	}
	void FIRE()

	{
		Model.GetComponent<Animation> ().Play (Firing.name);// Fire Clip Anim
		GameObject fireFlame = Instantiate (flame, flamePos.transform.position, flamePos.transform.rotation) as GameObject; // Fire Flame With gun
		// The flame is removed 0.001 s after it spawns, so it shows for about one frame.
		Destroy (fireFlame, .001f);
		
		
	
		
		Vector3 direction = checkHitByEnemy.transform.position - transform.position;
		Vector3 origin = flamePos.transform.position;
		RaycastHit hit;
		
		int BloodChance = Random.Range (0, 5);
		// There is no distance limit, and only the first collider along the ray counts, so
		// anything in between blocks the shot.
		if (Physics.Raycast (origin, direction,out hit)) {
			
			if(hit.collider.tag=="Player")
			{
				isDrawBloodTexture=true;///TO DRAW THE BLOOD TEXTURE ON CAMERA
				// This is scheduled again on every Player hit, so the panel appears three seconds
				// after a hit.
				Invoke("GameOv", 3f);
				GameController.playerHealth-=.1f;//DAMAGE TO PLAYER

				
				// Damage applies on every hit, but the sound plays at most once per 0.8 s window.
				if(Player_Hit)
				{
					PlayerHit();
					reset_Flag();
					this.Invoke("set_Flag",.8f);								
				}
				
				// The hit direction and its reflection feed only these debug lines in the Scene
				// view.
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
	void GameOv()
	{
		Gameover.SetActive (true);
	}
	
}

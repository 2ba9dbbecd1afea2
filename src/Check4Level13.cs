/*
 * Keeps the enemy idle with the hands-up object shown, pistol firing off and the game-over screen
 * hidden. After the player shoots, firing starts, and three seconds later GameOv shows the
 * game-over screen and swaps in the hands-up-death object.
 */
using UnityEngine;

public class Check4Level13 : MonoBehaviour {

	public FireEnemyPistol Fe;

	public Transform Model;
	public AnimationClip Idle;

    public GameObject Gameover;


	public GameObject handsup;

	public GameObject handsupdeath;
	
	void Awake()
	{
		Model.GetComponent<Animation>().Play(Idle.name);
	}
	void Start () {
		Gameover.SetActive (false);
		Fe = GetComponent<FireEnemyPistol>();
		Fe.enabled = false;
		handsup.SetActive (true);
		handsupdeath.SetActive (false);
	}

	void Update () {
		if (FPSInputController.ShootBool || FPSInputControllerMobile.ShootBool) 
		{
			Invoke("GameOv",3.0f);
			Fe.enabled = true;
		}
	}

	
	void GameOv()
	{
		Gameover.SetActive (true);
		handsup.SetActive (false);
		handsupdeath.SetActive (true);
	}
	
}

/*
 * Paints the Blood texture over the whole screen during every GUI pass in which any of six enemy
 * scripts' static isDrawBloodTexture flags is set. Each such pass also queues delayIt 0.3 seconds
 * later. delayIt clears all six flags at once, so the overlay ends at most about 0.3 s after the
 * last hit and lasts for as long as enemies keep hitting.
 */
using UnityEngine;

public class blooood : MonoBehaviour {

	public Texture Blood;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void delayIt()
	{
		FireEnemyPistol.isDrawBloodTexture = false;
		FireEnemy.isDrawBloodTexture = false;
		FireEnemylevel5.isDrawBloodTexture = false;
		FireEnemylevel11.isDrawBloodTexture = false;
		FireEnemyPistol4.isDrawBloodTexture = false;
		FireEnemySniper.isDrawBloodTexture = false;
	}

	void OnGUI()
	{
		if(FireEnemyPistol.isDrawBloodTexture == true)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Blood);
			// If two flags are set at once, the texture is drawn twice in that pass.
			Invoke("delayIt", 0.3f);
		}
		////level 2
		if(FireEnemy.isDrawBloodTexture == true)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Blood);
			Invoke("delayIt", 0.3f);
		}
		///level 5
		if(FireEnemylevel5.isDrawBloodTexture == true)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Blood);
			Invoke("delayIt", 0.3f);
		}
		///level 11
		if(FireEnemylevel11.isDrawBloodTexture == true)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Blood);
			Invoke("delayIt", 0.3f);
		}
		///level all pistol
		if(FireEnemyPistol4.isDrawBloodTexture == true)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Blood);
			Invoke("delayIt", 0.3f);
		}
		///light Level 8
		if(FireEnemySniper.isDrawBloodTexture == true)
		{
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Blood);
			Invoke("delayIt", 0.3f);
		}


	}
	
}

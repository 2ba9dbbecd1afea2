/*
 * Shows a level-complete screen and freezes play while it is up. Start sets level_ads to 0 and the
 * first OnGUI pass sets it to 1. Each pass also saves level progress and schedules GameStop, which
 * sets timeScale to 0 a moment later. Every button resets timeScale to 1 before leaving, so the
 * next scene runs normally, then loads scene 14, opens an external page, or loads scene 0.
 */
using UnityEngine;

public class lvl_script1 : MonoBehaviour
{
	public GUISkin guiSkin;	
	public Texture level_Complete;
	public Texture level_Complete1;
	private bool isLevelClr_Ads = true;
	
	void Start()
	{

		PlayerPrefs.SetInt ("level_ads", 0);
	}
	
	void OnGUI()
	{
		GUI.skin = guiSkin;		
		
		// Runs once for each component instance, because the flag is cleared right after.
		if (isLevelClr_Ads) {

			PlayerPrefs.SetInt ("level_ads", 1);

			isLevelClr_Ads = false;
		}
		
		// The saved value becomes one less than the loaded scene: with scene 7 loaded, 6 is
		// stored.
		if (Application.loadedLevel > PlayerPrefs.GetInt ("LevelsCompleted1")) {
			PlayerPrefs.SetInt ("LevelsCompleted1", Application.loadedLevel - 1);
		}
		
		// OnGUI runs many times a frame, so this keeps re-arming the freeze.
		this.Invoke ("GameStop", .008f);
		
		GUI.DrawTexture(new Rect(Screen.width*0.15f,Screen.height*0.12f,Screen.width*0.7f,Screen.height*0.88f), level_Complete);
		GUI.DrawTexture(new Rect(Screen.width*0.3f,Screen.height*0.18f,Screen.width*0.4f,Screen.height*0.2f), level_Complete1);
		
		
		
		// Label-free buttons; guiSkin.customStyles 5, 6 and 4 give their look.
		if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * 0.41f, Screen.width * .2f, Screen.height * .12f), "", guiSkin.customStyles [5])) {
			Time.timeScale = 1;
			Application.LoadLevel (14);
		}
		
		if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * 0.58f, Screen.width * .2f, Screen.height * .12f), "", guiSkin.customStyles [6])) {
			
			Time.timeScale = 1;
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game");
		}
		
		if (GUI.Button (new Rect (Screen.width * .4f, Screen.height * 0.75f, Screen.width * .2f, Screen.height * .14f), "", guiSkin.customStyles [4])){
			Time.timeScale      = 1;
			Application.LoadLevel(0); 
		}	
		
	}
	void GameStop(){

		Time.timeScale = 0;	
	}
}

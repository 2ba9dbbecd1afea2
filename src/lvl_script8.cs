/*
 * Draws a level-complete screen and pauses play through GameStop, which OnGUI schedules on every
 * pass. Its buttons load build index 21, open a store page, or load the main menu at index 0. Each
 * button resets timeScale to 1 so the next scene is not frozen. "level_ads" is 0 after Start and 1
 * after the first OnGUI pass.
 */
using UnityEngine;

public class lvl_script8 : MonoBehaviour {
	
	public GUISkin guiSkin;
	public Texture level_Complete;
	public Texture level_Complete1;
	bool isLevelClr_Ads = true;
	
	void Start () {
		
		PlayerPrefs.SetInt ("level_ads", 0);
	}
	
	void OnGUI(){
		GUI.skin = guiSkin;
		if(isLevelClr_Ads){
			// The flag limits this write to the first OnGUI call, since OnGUI can run several
			// times per frame.
			PlayerPrefs.SetInt ("level_ads", 1);
			isLevelClr_Ads = false;
		}
		
		if (Application.loadedLevel > PlayerPrefs.GetInt("LevelsCompleted1"))
		{
			PlayerPrefs.SetInt("LevelsCompleted1", Application.loadedLevel-1);
		}
		Invoke("GameStop", .008f);
		
		GUI.DrawTexture(new Rect(Screen.width*0.15f, Screen.height*0.12f, Screen.width*0.7f, Screen.height*0.88f), level_Complete);
		GUI.DrawTexture(new Rect(Screen.width*0.3f, Screen.height*0.18f, Screen.width*0.4f, Screen.height*0.2f), level_Complete1);
		if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.41f, Screen.width*0.2f, Screen.height*0.12f), string.Empty , guiSkin.customStyles[5]))
		{
			Time.timeScale = 1f;
			Application.LoadLevel(21);
		}
		if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.58f, Screen.width*0.2f, Screen.height*0.12f), string.Empty , guiSkin.customStyles[6]))
		{
			Time.timeScale = 1f;
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.levelgame");
		}
		if(GUI.Button(new Rect(Screen.width*0.4f, Screen.height*0.75f, Screen.width*0.2f, Screen.height*0.14f), string.Empty , guiSkin.customStyles[4]))
		{
			Time.timeScale = 1f;
			Application.LoadLevel(0);
		}
	}
	void GameStop(){//  for  the  time  out  
		Time.timeScale = 0f;
	}
}

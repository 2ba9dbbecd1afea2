/*
 * Shows the mission 5 objective one character at a time, and on MainPlayClick starts the large
 * activity indicator and loads build scene 6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class TypeWritter5 : MonoBehaviour
{
	private string output = "\n \n MIssion 5:\n  Kill Three Enemies with Head Shot.";
	private string msg01;
	private int pos = 0;
	private float currentTime = 0f;
	public GUISkin guiSkin;

	void Update()
	{
		// currentTime is reset on each step; at 30 fps a frame arrives every 0.033 s, so a
		// character lands every second frame, about 15 a second.
		if (Time.time >= currentTime + 0.05f && msg01 != output){
			pos++;
			currentTime = Time.time;
			msg01 = output.Substring(0,pos);
		}
	}
	
	void OnGUI ()
	{
		GUI.skin = guiSkin;
		//set font and size of GUI Label
		guiSkin.customStyles[2].fontSize = Screen.width/20;
		guiSkin.customStyles[2].fixedWidth = Screen.width/1.8f;
		guiSkin.customStyles[2].fixedHeight = Screen.width/3f;
		//Set position of GUI Label
		GUI.Label(new Rect(Screen.width*0.18f,Screen.height*0.205f, Screen.width*0.2f, Screen.height*0.2f), msg01, guiSkin.customStyles[2]);
	}

	public void MainPlayClick()
	{
		Load ();
		Application.LoadLevel (6);
	}

	private void Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator ();
	}
}

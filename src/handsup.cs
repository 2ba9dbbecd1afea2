using UnityEngine;

public class handsup : MonoBehaviour
{
	public GUISkin guiSkin;
	public Texture gameOver;
	
	/// <summary>
	/// Static, so every instance shares one flag; Start clears it, so each scene load begins with
	/// the panel hidden.
	/// </summary>
	public static  bool isGameOver;
	public handsup()
	{
	}
	
	private void  Start ()
	{
		isGameOver = false;
	}
	
	private void  Update ()
	{
	}
	void OnGUI()
	{
		if (isGameOver) {
			
			//it will stop progress of the game
			Time.timeScale = 0f;
			GUI.skin = guiSkin;
			GUI.DrawTexture(new Rect(Screen.width * 0.1f, Screen.height * 0.11f, Screen.width * 0.8f, Screen.height * 0.8f),gameOver);
			if (GUI.Button(new Rect(Screen.width * 0.39f,Screen.height * 0.34f,Screen.width * 0.23f,Screen.height * 0.17f),string.Empty, guiSkin.customStyles[3]))//Restart
			{
				
				Time.timeScale = 1f;
				// Needs an AudioSource on this object; timeScale is reset first because it
				// persists into the reloaded scene.
				GetComponent<AudioSource>().enabled = true;
				Application.LoadLevel(Application.loadedLevel);
				
			}
			if (GUI.Button(new Rect(Screen.width * 0.39f,Screen.height * 0.56f,Screen.width * 0.23f,Screen.height * 0.17f),string.Empty, guiSkin.customStyles[4]))//Main Menu
			{
				
				Time.timeScale = 1f;
				GetComponent<AudioSource>().enabled = true;
				Application.LoadLevel(0);//Main Menu Level No. (Go to File--Bulid Settings then check top to down the level No. at which its main menu scene is)
				
			}
		}
	}
}

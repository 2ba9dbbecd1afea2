/*
 * Hides Gameover at Start; OnGUI schedules GameOv, which shows it again 50 seconds later.
 */
using UnityEngine;

public class cube : MonoBehaviour
{
	public GameObject Gameover;
	private GameObject Enemy1;
	public cube()
	{
	}
	
	private void  Start ()
	{
		Gameover.SetActive (false);
	}
	
	private void  Update ()
	{
	}
	void OnGUI()
	{
		Invoke ("GameOv", 50.0f);
	}
	
	void GameOv()
	{
		Gameover.SetActive (true);
	}
}

/*
 * Shows the first car at start, then turns on the second and third cars five and ten seconds
 * later.
 */
using UnityEngine;

public class Car : MonoBehaviour {

	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	
	void Start () {
		car1.SetActive (true);
		car2.SetActive (false);
		car3.SetActive (false);
	}

	void Update () {
		Invoke("Car2",5);
		Invoke("Car3",10);
	}
	
	void Car2()
	{
		car2.SetActive (true);
	}

	void Car3()
	{
		car3.SetActive (true);
	}
}

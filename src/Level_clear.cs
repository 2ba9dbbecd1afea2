/*
 * Each class ends one level. Start hides the level object and shows Gun. OnGUI, which may run
 * several times a frame, checks whether every enemy reference has become null, as a destroyed
 * Unity object compares equal to null. When they all are, levelc is queued 2.5 seconds later to
 * show level and hide Gun, and repeat calls only set the same states again. Level8_clear and
 * Level9_clear also queue GameOv to show Gameover after a time limit, and cancel it once the enemy
 * is gone.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

///Level 1 clear
public class Level2_clear : MonoBehaviour {

	public GameObject level;
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Gun;
	
	void Start () {
		level.SetActive (false);
		Gun.SetActive (true);
	}

	void OnGUI () {
		// An enemy slot left empty in the Inspector counts as cleared from the first pass.
		if(Enemy1 == null && Enemy2==null){
			Invoke ("levelc", 2.5f);
		}

	}

	void levelc () {
		level.SetActive (true);
		Gun.SetActive (false);
	}
}

///level 5clear
public class Level5_clear : MonoBehaviour {
	
	public GameObject level;
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Gun;
	
	void Start () {
		level.SetActive (false);
		Gun.SetActive (true);
	}
	
	void OnGUI () {
		if(Enemy1 == null && Enemy2==null  && Enemy3==null){
			Invoke ("levelc", 2.5f);
		}
	}
	
	void levelc () {
		level.SetActive (true);
		Gun.SetActive (false);
	}
}


///level 6 clear
public class Level6_clear : MonoBehaviour {
	
	public GameObject level;
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Enemy3;
	public GameObject Enemy4;
	public GameObject Gun;
	
	void Start () {
		level.SetActive (false);
		Gun.SetActive (true);
	}
	
	void OnGUI () {
		if(Enemy1 == null && Enemy2==null  && Enemy3==null && Enemy4==null){
			Invoke ("levelc", 2.5f);
		}
	}
	
	void levelc () {
		level.SetActive (true);
		Gun.SetActive (false);
	}
}


///level 7 level clear
public class Level7_clear : MonoBehaviour {
	
	public GameObject level;
	public GameObject Enemy1;
	public GameObject Enemy2;
	public GameObject Gun;
	
	void Start () {
		level.SetActive (false);
		Gun.SetActive (true);
	}
	
	void OnGUI () {
		if(Enemy1 == null && Enemy2==null){
			Invoke ("levelc", 2.5f);
		}
	}
	
	void levelc () {
		level.SetActive (true);
		Gun.SetActive (false);
	}
}

///level 8 clear
public class Level8_clear : MonoBehaviour {
	
	public GameObject level;
	public GameObject Enemy1;
	public GameObject Gun;
	public GameObject Gameover;
	
	void Start () {
		level.SetActive (false);
		Gun.SetActive (true);
		// Gameover starts hidden, so within this class only GameOv shows it.
		Gameover.SetActive (false);
	}
	
	void OnGUI () {
		// Each OnGUI pass queues another GameOv call. The first fires 20 seconds after the first
		// pass, unless the enemy is cleared before then, which cancels them all.
		Invoke ("GameOv", 20f);
		if(Enemy1 == null){
			CancelInvoke ("GameOv");
			Invoke ("levelc", 2.5f);
		}
	}
	
	void levelc () {
		level.SetActive (true);
		Gun.SetActive (false);
	}
	void GameOv () {
		Gameover.SetActive (true);
	}

}

///level 9 clear
public class Level9_clear : MonoBehaviour {
	
	public GameObject level;
	public GameObject Enemy1;
	public GameObject Gun;
	public GameObject Gameover;
	
	void Start () {
		level.SetActive (false);
		Gun.SetActive (true);
		Gameover.SetActive (false);
	}
	
	void OnGUI () {
		// This is the same timer as Level8_clear with a 27-second limit; once the enemy is null,
		// CancelInvoke drops every queued GameOv, including those queued by earlier passes.
		Invoke ("GameOv", 27f);
		if(Enemy1 == null){
			CancelInvoke ("GameOv");
			Invoke ("levelc", 2.5f);
		}
	}
	
	void levelc () {
		level.SetActive (true);
		Gun.SetActive (false);
	}
	void GameOv () {
		Gameover.SetActive (true);
	}

}

/*
 * Drives the mode-select screen. Awake finds the three mode buttons by object name. Update
 * re-reads the unlock flags every frame and enables a button only while its flag is 1. Each
 * handler records the chosen mode in the static levelname before loading the country-select scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameMode : MonoBehaviour {

	private Button arcade;
	private Button dontmisss;
	private Button timeattack;
	public static string levelname = "";

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (1);
            ADManager.BackPress ();
		}

		// MyGoalKeeprLevel writes these flags when a mode is unlocked; a missing key reads as 0,
		// which leaves the button disabled.
		if (PlayerPrefs.GetInt ("araceunlock") == 1) {
			arcade.interactable = true ;
		}
		else
		{
			arcade.interactable = false ;
		}

		if (PlayerPrefs.GetInt ("timergame") == 1) {
			timeattack.interactable = true ;
		}
		else
		{
			timeattack.interactable = false ;
		}

		if (PlayerPrefs.GetInt ("dontmiss") == 1) {
			dontmisss.interactable = true ;
		}
		else
		{
			dontmisss.interactable = false ;
		}
	}
	
	void Awake(){
		// Awake runs before Update, so the buttons are found before Update first sets their state.
		arcade =  GameObject.Find ("ar").GetComponent<Button> ();
		dontmisss = GameObject.Find ("do").GetComponent<Button> ();
		timeattack =GameObject.Find ("tim").GetComponent<Button> ();
	}

	void Start () {
		int t = PlayerPrefs.GetInt ("TargetScore");
		int level = PlayerPrefs.GetInt ("Level");

        ADManager.ShowBanner (2);
	}

	public void Chanellenge(){
		levelname = "challange";
		Application.LoadLevel ("countryselect");
	}

	public void Aracade(){
		levelname = "arcade";
		Application.LoadLevel ("countryselect");
	}

	public  void donnotmiss(){
		levelname = "dontmiss";
		Application.LoadLevel ("countryselect");
	}
	public  void timeattacke(){
		levelname = "Timer";
		Application.LoadLevel ("countryselect");
	}

	public  void back(){
        Application.LoadLevel (1);
        ADManager.BackPress ();

	}


}

/*
 * Runs the HUD and end-of-round flow for the don't-miss mode using immediate-mode GUI. Start
 * clears the notice flags g1 to g6 and zeroes the shared static counters. Update watches for
 * Escape and, once GameEnd turns true, takes a single hit-rate snapshot. OnGUI draws the live
 * score, the results panel or the pause panel from that shared state. GameEnd and yourscore are
 * static so the goalkeeper level logic can read and set them, and the results panel stays hidden
 * while that logic reports missionSuccess.
 */
using UnityEngine;
using UnityEngine.UI;
public class DontMissTimer : MonoBehaviour {
	public GUISkin skin;
	private int targetscore ;
	/// <summary>
	/// Static, so it outlives scene loads; Start and the retry path set it back to zero.
	/// </summary>
	public static int yourscore=0;
	public static int level;
	private int time ;
    public static bool GameEnd = false;
	private bool  level_cleared= false;
	private bool  level_failed = false;
	public static bool hideScore=true;
	private  int y;
	private bool unityplay;
	GameObject s1;

	void Start () {
        ADManager.ShowBanner(2);
		// Clearing g1 to g6 lets every goalkeeper-band notice show again this round, since
		// MyGoalKeeprLevel only runs a band's notice while its flag is not 1.
		PlayerPrefs.SetInt ("g1",0);
		PlayerPrefs.SetInt ("g2",0);
		PlayerPrefs.SetInt ("g3",0);
		PlayerPrefs.SetInt ("g4",0);
		PlayerPrefs.SetInt ("g5",0);
		PlayerPrefs.SetInt ("g6",0);
		// When s2 is 1 the object tagged p1 is hidden and the score button is drawn; otherwise
		// hideScore stays true and no score is drawn.
		if (PlayerPrefs.GetInt ("s2") == 1) {
			s1=GameObject.FindGameObjectWithTag("p1");
			s1.SetActive(false);
			hideScore=false; 
		}
		
		else
		{
			hideScore=true;
		}
		// These statics keep their values across LoadLevel, so without this reset a new round
		// would start with the last round's goals, shots and end state.
		Shoot.goolscored=0;
		MyShootCalculator.shootcount = 0;
		GameEnd = false;
		yourscore=0;
	}
	bool pause=false;
    string percentText;int m;
	int count = 0;
	float  percent=0;
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            pause= true;
            ADManager.Paused();
        }
		// count limits this to the first frame after the round ends. Example: 7 goals from 10
		// shots gives 70.0 and "70%"; 2 from 3 gives 66.66, truncated to "66%".
		if (GameEnd &&count<1)
        {
            percent = ((float)Shoot.goolscored / MyShootCalculator.shootcount) * 100;
            percentText = ((int)percent).ToString() + "%";
			count++;
		}
		// Past 12000 points the wall is switched on through DemoShoot.iswall; nothing here
		// switches it off.
		if (yourscore > 12000) {
			DemoShoot.iswall = true ;
		}
		// m makes the pause ad call happen once per scene instance, not on every frame of the end
		// screen.
		if (GameEnd && m<1) {
            ADManager.Paused();
            m++;
		}


	}
	void OnGUI ()
    {
		if (hideScore == false&& MyGoalKeeprLevel.missionSuccess==false) {
			if (GUI.Button (new Rect (0 * Screen.width, Screen.height * 0.08f, Screen.width * 0.20f, Screen.height * 0.1f), "" + yourscore, skin.customStyles [9])) {
			}
		}
		if (GameEnd && MyGoalKeeprLevel.missionSuccess==false) {
            
			MyGoalKeeprLevel.noticesDone = 0;
			// Checked on every OnGUI call while the results panel is up, so the stored best only
			// ever rises.
			if (PlayerPrefs.GetInt ("highDont") < yourscore) {
				PlayerPrefs.SetInt ("highDont", yourscore);
			}


			GUI.Box (new Rect (0, 0, Screen.width, Screen.height),
			         "", skin.customStyles [4]);
			GUI.Box (new Rect (Screen.width * 0.1f , Screen.height * 0.1f, Screen.width * 0.8f, Screen.height *
			                   0.8f), "", skin.customStyles[27]);
			// Rows from the top: shots taken, goals scored, hit percent, this round's score, best
			// score.
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.26f, Screen.width * 0.20f,
			                     Screen.height * 0.09f), ""+MyShootCalculator.shootcount, skin.customStyles [15]);
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.36f, Screen.width * 0.20f,
			                     Screen.height * 0.09f), ""+Shoot.goolscored, skin.customStyles [15]);
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.45f, Screen.width * 0.20f,
			                     Screen.height * 0.09f), percentText, skin.customStyles [15]);
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.55f, Screen.width * 0.20f,
			                     Screen.height * 0.09f), "" + DontMissTimer.yourscore, skin.customStyles [15]);
			GUI.Label (new Rect (Screen.width * 0.45f, Screen.height * 0.65f, Screen.width * 0.20f,
			                     Screen.height * 0.09f), "" + PlayerPrefs.GetInt ("highDont"), skin.customStyles [15]);

			// Home button; score and goals are not cleared here, but Start clears them when this
			// mode loads again.
			if (GUI.Button (new Rect (Screen.width * 0.25f, Screen.height * 0.75f, Screen.width * 0.20f, Screen.height * 0.12f), "", skin.customStyles [29])) {
				MyGoalKeeprLevel.noticesDone = 0;
				hideScore = false;
				GameEnd = false;
				MyShootCalculator.shootcount = 0;
				Application.LoadLevel (0);
			}


			if (GUI.Button (new Rect (Screen.width * 0.55f, Screen.height * 0.75f, Screen.width * 0.20f, Screen.height * 0.12f), "", skin.customStyles [30])) {
				hideScore = false;
				MyGoalKeeprLevel.noticesDone = 0;
				GameEnd = false ;
				DontMissTimer.yourscore = 0;
				Shoot.goolscored=0;
				MyShootCalculator.shootcount=0;
				Application.LoadLevel ("1.Shoot _dontmiss");
            }
		}



		// The pause panel is only reachable before the round ends; Resume just clears pause, as
		// nothing in this class changes Time.timeScale.
		if (pause && GameEnd==false) {
            
		
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height),
			         "", skin.customStyles [4]);
			GUI.Box (new Rect (Screen.width * 0.1f , Screen.height * 0.1f, Screen.width * 0.8f, Screen.height *
			                   0.8f), "", skin.customStyles[19]);
			if (GUI.Button (new Rect (Screen.width * 0.375f, Screen.height * 0.325f, Screen.width * 0.25f, Screen.height * 0.13f), "", skin.customStyles [20])) {
				hideScore = false;
				pause = false;
			}
			if (GUI.Button (new Rect (Screen.width * 0.375f, Screen.height * 0.525f, Screen.width * 0.25f, Screen.height * 0.13f), "", skin.customStyles [22])) {
				hideScore = false;
				Shoot.goolscored=0;
				MyShootCalculator.shootcount=0;
				GameEnd = false ;
				Application.LoadLevel ("1.Shoot _dontmiss");
			}
			if (GUI.Button (new Rect (Screen.width * 0.375f, Screen.height * 0.725f, Screen.width * 0.25f, Screen.height * 0.13f), "", skin.customStyles [21])) {
				hideScore = false;
				GameEnd = false;
				Application.LoadLevel (0);
			}
			
			
		}
	}
	
}

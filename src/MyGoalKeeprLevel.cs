/*
 * Maps the current score to a goalkeeper difficulty band and handles mode unlocks. Each frame,
 * Update reads the score of whichever mode's scene is loaded and passes band 0 to 6 to
 * GoalKeeperLevel.share.setLevel. The first time a band is reached, it shows the notice object s2
 * for a short countdown and records this in PlayerPrefs keys g1 to g6. At 16000 points in a mode
 * whose next mode is still locked, it sets missionSuccess. OnGUI then shows an unlock panel whose
 * button saves the unlock flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyGoalKeeprLevel : MonoBehaviour {
	public GUISkin skin;
	int count = 0;
	public GameObject s2;
	int countergame = 0;
	int playerscore = 0;
	bool callOnce = false;
	 
	int time ;
	/// <summary>
	/// The notice shows only while the truncated time is above 0, so a 5.0 setting keeps it up for
	/// about 4 seconds.
	/// </summary>
	public float timeLeft =5.0f;
	float noticeTime;
	/// <summary>
	/// Static so other scripts can test it; DontMissTimer skips its results panel while it is true.
	/// </summary>
	public static bool missionSuccess;
	public static bool countr=false;
	// Use this for initialization
	void Start () {
		time =(int)timeLeft;
		noticeTime = timeLeft;
		// In the plain mode noticesDone starts at the band of the saved score, e.g. 8000 gives 3;
		// other modes start at 0.
		if (Application.loadedLevelName == "1.Shoot") {
			playerscore = PlayerPrefs.GetInt ("PScore");
			if (playerscore>16000) 
				noticesDone = 6;
			else if (playerscore > 14000) 
				noticesDone = 5;
			else if (playerscore > 10000) 
				noticesDone = 4;
			else if (playerscore > 7000) 
				noticesDone = 3;
			else if (playerscore >5000) 
				noticesDone = 2;
			else if (playerscore >3000) 
				noticesDone = 1;

		} else {
			noticesDone =0;
		}
		s2.SetActive (false);
		missionSuccess = false;
	}


	/// <summary>
	/// Shared one-shot guard: a band's notice only finishes while it is below 1, and DontMissTimer
	/// sets it to 0 when its round ends.
	/// </summary>
	public static int temp1=0,noticesDone=0;
	void Awake(){
	}
	void Update () {
		// The scene name picks the score source; any other scene, including "1.Shoot", uses the
		// saved PScore.
		if (Application.loadedLevelName == "1.Shoot _timer")
		{
			playerscore = OnlyTimeAttack.yourscore;
		}
		else if (Application.loadedLevelName == "1.Shoot arcade") {
			playerscore = ArcadeMode.yourscore ;
		}
		else if (Application.loadedLevelName == "1.Shoot _dontmiss") {
			playerscore = DontMissTimer.yourscore ;
		}
		else{
				playerscore = PlayerPrefs.GetInt ("PScore");
		}
		// The bounds overlap and the first match wins: exactly 3000 gives band 0, 5000 band 1,
		// 7000 band 2, 10000 band 3, 16000 band 5, and only above 16000 band 6. Example: 6000
		// lands in band 2.
		if (playerscore <=3000) {
			GoalKeeperLevel.share.setLevel (0);

		}
		 else if (playerscore >= 3000 && playerscore <= 5000) {
			GoalKeeperLevel.share.setLevel (1);
			if (PlayerPrefs.GetInt ("g1") != 1)
			{
				if(time>0)
				{
					timeLeft-=  Time.deltaTime;
					time =(int)  timeLeft;
					
				}
				// Cleared on every frame in this band, so the guard below passes as soon as the
				// countdown ends.
				noticesDone = 0;
				if(time >0)
				{
					s2.SetActive(true);
				}
				else if(noticesDone<1)
				{
					
					// Only when the countdown is over and noticesDone is below 1 is the band marked
					// seen and the notice hidden.
					PlayerPrefs.SetInt("g1",1);
					s2.SetActive(false);
					noticesDone++;
				}
			}
		} else if (playerscore >= 5000 && playerscore <= 7000) {
			// Once band 1's notice has set g1, this clears the guard on every frame so band 2's
			// notice can finish.
			if (PlayerPrefs.GetInt ("g1") == 1)
			{
				noticesDone = 0;
			}
			GoalKeeperLevel.share.setLevel (2);
			if (PlayerPrefs.GetInt ("g2") != 1)
			{
				if(time>0)
				{
					timeLeft-=  Time.deltaTime;
					time =(int)  timeLeft;
					
				}
				if(time >0)
				{
					s2.SetActive(true);
				}
				else if(noticesDone<1)
				{
					
					PlayerPrefs.SetInt("g2",1);
					s2.SetActive(false);
					noticesDone++;
				}
			}
			// Hides the notice once after g2 is set, using noticesDone as a one-time guard.
			if (PlayerPrefs.GetInt ("g2") == 1 && noticesDone <1) {
				s2.SetActive(false);
				noticesDone++;	
			}
			print (PlayerPrefs.GetInt ("g2")+"second"+noticesDone);
		} else if (playerscore >= 7000 && playerscore <= 10000) {
			if (PlayerPrefs.GetInt ("g2") == 1)
			{
				noticesDone = 0;
			}
			GoalKeeperLevel.share.setLevel (3);
			if (PlayerPrefs.GetInt ("g3") != 1)
			{
				if(time>0)
				{
					timeLeft-=  Time.deltaTime;
					time =(int)  timeLeft;
					
				}
				if(time >0)
				{
					s2.SetActive(true);
				}
				else if(noticesDone<1)
				{
					
					PlayerPrefs.SetInt("g3",1);
					s2.SetActive(false);
					noticesDone++;
				}
			}
		} else if (playerscore >= 10000 && playerscore <= 14000) {
			if (PlayerPrefs.GetInt ("g3") == 1)
			{
				noticesDone = 0;
			}
			GoalKeeperLevel.share.setLevel (4);
			if (PlayerPrefs.GetInt ("g4") != 1)
			{
				if(time>0)
				{
					timeLeft-=  Time.deltaTime;
					time =(int)  timeLeft;
					
				}

				if(time >0)
				{
					s2.SetActive(true);
				}
				else if(noticesDone<1)
				{
					
					PlayerPrefs.SetInt("g4",1);
					s2.SetActive(false);
					noticesDone++;	
				}
			}
		} else if (playerscore >= 14000 && playerscore <= 16000) {
			if (PlayerPrefs.GetInt ("g4") == 1)
			{
				noticesDone = 0;
			}
			GoalKeeperLevel.share.setLevel (5);
			if (PlayerPrefs.GetInt ("g5") != 1)
			{
				if(time>0)
				{
					timeLeft-=  Time.deltaTime;
					time =(int)  timeLeft;
					
				}
				
				
				if(time >0)
				{
					s2.SetActive(true);
				}
				else if(noticesDone<1)
				{
					
					PlayerPrefs.SetInt("g5",1);
					s2.SetActive(false);
					noticesDone++;	
				}
			}
		} else {
			if (PlayerPrefs.GetInt ("g5") == 1)
			{
				noticesDone = 0;
			}
			if (PlayerPrefs.GetInt ("g6") != 1)
			{
				if(time>0)
				{
					timeLeft-=  Time.deltaTime;
					time =(int)  timeLeft;
					
				}
				if(time >0)
				{
					s2.SetActive(true);
				}
				else if(noticesDone<1)
				{
					
					PlayerPrefs.SetInt("g6",1);
					s2.SetActive(false);
					noticesDone++;	
				}
			}
			GoalKeeperLevel.share.setLevel (6);
		}
		// Once a band's notice is done, the countdown starts again for the next band.
		if (time <= 0 && s2.activeSelf == false) {
			// Without this, time would stay at 0, and the next band's notice would finish on its
			// first frame without ever showing.
			timeLeft = noticeTime;
			time = (int)timeLeft;
		}
		if (Application.loadedLevelName == "1.Shoot") {

			// In the plain mode, reaching 16000 while arcade is still locked raises the unlock
			// panel.
			if(PlayerPrefs.GetInt("araceunlock") != 1 && countergame <1 && playerscore >=16000)
			{
				TimeAttackMode.level_cleared = false;
				missionSuccess=true;
			}
		} 
		else if(Application.loadedLevelName == "1.Shoot arcade"){
			
			// Arcade also needs Shoot.playerchances below 1. It clears ArcadeMode.isEnd so the
			// arcade end flow waits until the panel's button sets it again.
			if(PlayerPrefs.GetInt("dontmiss") != 1 && countergame <1 && playerscore >=16000 && Shoot.playerchances<1)
			{
				ArcadeMode.isEnd = false;
				missionSuccess=true;
			}
		}
		else if(Application.loadedLevelName == "1.Shoot _dontmiss"){
			
			print("in condition");
			if(PlayerPrefs.GetInt("timergame") != 1)
			{
				// Fires only at round end; clearing GameEnd keeps DontMissTimer's results panel
				// hidden until the unlock button sets it back to true.
				if(DontMissTimer.yourscore >=16000 && countergame <1 && DontMissTimer.GameEnd == true)
				{
					DontMissTimer.GameEnd = false ;
					missionSuccess=true;
				}
			}
			else
			{
			}
		}
		else{

		}
	}
	void OnGUI ()
	{
		// The panel stays up until its button is pressed. The button saves the next mode's unlock
		// flag for the current scene, and GameMode reads that flag to enable the mode.
		if (missionSuccess) 
		{

			GUI.Box (new Rect (0, 0, Screen.width, Screen.height),
			         "", skin.customStyles [4]);
			GUI.Box (new Rect (Screen.width * 0.1f , Screen.height * 0.1f, Screen.width * 0.8f, Screen.height *
			                   0.8f), "", skin.customStyles [87]);
			if(Application.loadedLevelName == "1.Shoot")
			{
			GUI.Label (new Rect (Screen.width * 0.12f , Screen.height * 0.52f, Screen.width * 0.7f, Screen.height *
			                     0.1f), "Arcade Mode Of Game Has been Unlocked",skin.customStyles[15]);
			}
			else if( Application.loadedLevelName == "1.Shoot arcade")
			{
				GUI.Label (new Rect (Screen.width * 0.12f , Screen.height * 0.52f, Screen.width * 0.7f, Screen.height *
				                     0.1f), "Dont Miss Mode Of Game Has been Unlocked",skin.customStyles[15]);
			}
			else if( Application.loadedLevelName == "1.Shoot _dontmiss")
			{
				GUI.Label (new Rect (Screen.width * 0.12f , Screen.height * 0.52f, Screen.width * 0.7f, Screen.height *
				                     0.1f), "Timer Mode Of Game Has been Unlocked",skin.customStyles[15]);
			}
					else{

					}
			if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.75f, Screen.width * 0.12f, Screen.height * 0.12f), "", skin.customStyles [83])) 
			{
				if(Application.loadedLevelName == "1.Shoot")
				{
						print(missionSuccess);
						PlayerPrefs.SetInt("araceunlock",1);
						missionSuccess =false ;
				}
				if(Application.loadedLevelName == "1.Shoot arcade")
				{
						print(missionSuccess);
						ArcadeMode.isEnd = true;
						PlayerPrefs.SetInt("dontmiss",1);
						missionSuccess =false ;
				}
				if(Application.loadedLevelName == "1.Shoot _dontmiss")
				{
						print(missionSuccess);
						DontMissTimer.GameEnd = true;
						PlayerPrefs.SetInt("timergame",1);
						missionSuccess =false ;
				}
			}

		}

	}
}

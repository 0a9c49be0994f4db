using UnityEngine;

/// <summary>
/// The ball: settles each shot once MyShootCalculator has counted it. A goal adds 1000 to the
/// score of the scene's mode; a miss ends the "don't miss" round.
/// </summary>
public class Shoot : MonoBehaviour {
	public static int goolscored;
	public static bool isscored;
	public static bool isgoal;
	public static int playerchances;

	void Start () {
		MissedCount.ss = GetComponent<AudioSource> ();
	}

	void Update () {
		if (MyShootCalculator.counted == false) {
			return;
		}
		if (isgoal) {
			if (Application.loadedLevelName == "1.Shoot _dontmiss") {
				DontMissTimer.yourscore += 1000;
			} else if (Application.loadedLevelName == "1.Shoot arcade") {
				ArcadeMode.yourscore += 1000;
			} else if (Application.loadedLevelName == "1.Shoot _timer") {
				OnlyTimeAttack.yourscore += 1000;
			} else if (Application.loadedLevelName == "1.Shoot") {
				PlayerPrefs.SetInt ("PScore", PlayerPrefs.GetInt ("PScore") + 1000);
			}
		} else if (Application.loadedLevelName == "1.Shoot _dontmiss") {
			DontMissTimer.GameEnd = true;
		}
		// Clears the shot so the next one is counted and can score.
		isgoal = false;
		isscored = false;
		MyShootCalculator.counted = false;
	}
}

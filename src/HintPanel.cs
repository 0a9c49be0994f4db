using UnityEngine;

/// <summary>
/// The hint tagged p1 at the start of the "don't miss" round; its button closes it, and s2 keeps
/// it closed in later rounds, as DontMissTimer's Start reads it.
/// </summary>
public class HintPanel : MonoBehaviour {

	public void close () {
		gameObject.SetActive (false);
		DontMissTimer.hideScore = false;
		PlayerPrefs.SetInt ("s2", 1);
	}
}

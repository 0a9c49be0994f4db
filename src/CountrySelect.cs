using UnityEngine;

/// <summary>
/// Country select: the country button loads the match scene of the mode picked in GameMode.
/// </summary>
public class CountrySelect : MonoBehaviour {

	public void country () {
		if (GameMode.levelname == "challange") {
			Application.LoadLevel ("1.Shoot");
		} else if (GameMode.levelname == "arcade") {
			Application.LoadLevel ("1.Shoot arcade");
		} else if (GameMode.levelname == "dontmiss") {
			Application.LoadLevel ("1.Shoot _dontmiss");
		} else if (GameMode.levelname == "Timer") {
			Application.LoadLevel ("1.Shoot _timer");
		}
	}
}

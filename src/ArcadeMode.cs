using UnityEngine;

/// <summary>
/// Arcade mode's score and end state; the mode's own screen is not in this code.
/// </summary>
public class ArcadeMode : MonoBehaviour {
	public static int yourscore;
	public static bool isEnd;
}

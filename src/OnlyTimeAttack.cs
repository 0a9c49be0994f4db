using UnityEngine;

/// <summary>
/// Timer mode's score and status text; the mode's own screen is not in this code.
/// </summary>
public class OnlyTimeAttack : MonoBehaviour {
	public static int yourscore;
	public static string MyStatus;
}

using UnityEngine;

/// <summary>
/// Time attack's cleared state; the mode's own screen is not in this code.
/// </summary>
public class TimeAttackMode : MonoBehaviour {
	public static bool level_cleared;
}

using UnityEngine;

/// <summary>
/// iswall is raised by a high "don't miss" score; the wall itself is not in this code.
/// </summary>
public class DemoShoot : MonoBehaviour {
	public static bool iswall;
}

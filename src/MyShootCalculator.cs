using UnityEngine;

/// <summary>
/// Counts shots; counted stops one shot from being counted twice and must be cleared by other code
/// before the next shot.
/// </summary>
public class MyShootCalculator : MonoBehaviour {
	public static int shootcount;
	public static bool counted=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider other)
	{
		if (counted == false) {
			shootcount++;
			counted = true;
		}
	}

}

using UnityEngine;

/// <summary>
/// Escape anywhere in this scene goes back to scene index 0.
/// </summary>
public class GameBackMenu : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel(0);
		}
	}
}

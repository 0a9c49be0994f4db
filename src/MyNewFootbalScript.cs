using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts a goal when the ball enters the goal trigger.
/// </summary>
public class MyNewFootbalScript : MonoBehaviour {

	public AudioClip clip_one;
	public AudioSource ad;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter (Collider other)
	{
		// isscored stops one shot from scoring twice when the trigger fires repeatedly.
		if (Shoot.isscored == false) {
			ad.PlayOneShot (clip_one);
			Shoot.goolscored++;
			OnlyTimeAttack.MyStatus = "gool scored" + Shoot.goolscored;
			Shoot.isscored = true;
			Shoot.isgoal = true;
		}
	}
}

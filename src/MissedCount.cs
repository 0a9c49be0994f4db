using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the miss sound when something enters this trigger.
/// </summary>
public class MissedCount : MonoBehaviour {
	public AudioClip clip_two;
	public static AudioSource ss;
	// Use this for initialization
	void Start () { 
	
	}
	
	// Update is called once per frame
	void Update () {
	}
	protected  void OnCollisionEnter(Collision other)
	{
	}
	void OnTriggerEnter (Collider other)
	{
        // ss is static and never set here; it must be assigned elsewhere before the first trigger.
        ss.PlayOneShot(clip_two);

	}
}

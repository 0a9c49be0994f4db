/*
 * Shows a full-screen panel describing goalkeeper strength, chosen once in Start from the saved
 * gklevel. Its close button deactivates this GameObject, which stops OnGUI from drawing the panel.
 */
using UnityEngine;

public class GoolKeeperLevelResistence : MonoBehaviour {
	public GUISkin skin;
	public static string str = "waiting";
	int t ;
	string s1;
	string strv = "5";
	// Use this for initialization
	void Start () {
		t =PlayerPrefs.GetInt ("gklevel");
		// 0 and 1 read Normal, 2 to 4 Medium, and anything else, including negatives or 5 and up,
		// full; for example 3 gives Medium.
		if(t>=0 && t<2)
		{
			s1="Goal Keeper Resistence is Normal";
		}
		else if(t>=2 && t<=4)
		{
			s1="Goal Keeper Resistence is Medium";
		}
		else 
		{
			s1="Goal Keeper Resistence is full";
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI ()
	{

		GUI.Box (new Rect (0, 0, Screen.width, Screen.height),
		         "", skin.customStyles [4]);
		GUI.Box (new Rect (Screen.width * 0.13f, Screen.height * 0.16f, Screen.width * 0.75f, Screen.height *
		                   0.8f), "", skin.customStyles[85]);
		
		if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height * 0.81f, Screen.width * 0.12f, Screen.height * 0.12f), "", skin.customStyles [83])) {
			gameObject.SetActive (false);
		}
		GUI.Label (new Rect (Screen.width * 0.35f, Screen.height * 0.28f, Screen.width * 0.55f,
		                     Screen.height * 0.50f), s1,skin.customStyles[86]);
	}
}

/*
 * Holds the main-menu handlers. Escape or the exit button swaps the menu panel for an exit panel,
 * where yes quits and no swaps back. The other buttons load scene 2 or open external pages.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyMenu : MonoBehaviour {
	
	public GameObject exitPanel;
	public GameObject menuPanel;

	
	// Use this for initialization
	void Start () {
		// Time.timeScale persists across scene loads, so this undoes any pause or slowdown left by
		// an earlier scene.
		Time.timeScale = 1;
        ADManager.ShowBanner(2);
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Same swap as exit(), so the back key and the on-screen exit button lead to one
			// confirm panel.
			exitPanel.SetActive (true);
			menuPanel.SetActive (false);
            ADManager.Paused ();
		}
		
		
	}
	public void Play()
	{
		Application.LoadLevel (2);
    }
	public void Rate()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app1");
	}
	public void More()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void yes()
	{
		Application.Quit ();
		
	}
	public void no()
	{
		exitPanel.SetActive (false);
		menuPanel.SetActive (true);
	}
	public void exit()
	{
		exitPanel.SetActive(true);
		menuPanel.SetActive (false);
        ADManager.Paused ();
		
	}
    

	public  void deer()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app2");
	}
	public  void critical()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app3");

	}



    
}

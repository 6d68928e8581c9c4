/*
 * Shows and hides a pause menu and freezes play through Time.timeScale, which the rolling enemies
 * read to stop moving.
 */
using UnityEngine;

public class paused : MonoBehaviour {

	public GameObject onpausemenu;
	public GameObject pausebutton;

	public string menulevel;
	public string samelevel;
	public string level1;
	public string level2;

	void Start () {
	
		// FindGameObjectsWithTag only finds active objects, so both tagged objects must be active
		// when the scene starts.
		onpausemenu = GameObject.FindGameObjectsWithTag ("onpausemenu")[0];
		pausebutton= GameObject.FindGameObjectsWithTag ("onpause")[0];
	}
	


	public void pausedmeus()
	{
		onpausemenu.SetActive (true);

		pausebutton.SetActive (false);
		Time.timeScale = 0;


	}

	public void tomainmenu()
	{
		// timeScale survives a scene load, so it is set back to 1 first.
		Time.timeScale = 1;
		Application.LoadLevel (menulevel);
	}

	public void onresume()
	{
		Time.timeScale = 1;
		onpausemenu.SetActive (false);
		pausebutton.SetActive (true);
	}

	public void onrestart()
	{
		Time.timeScale = 1;
		Application.LoadLevel (samelevel);
	}

	public void l1()
	{
		Application.LoadLevel (level1);
	}

	public void l2()
	{
		Application.LoadLevel (level2);
	}
}

/*
 * Runs the in-game pause menu and the sound toggle. Pausing freezes Time.timeScale, pauses audio
 * and writes an "ispause" flag to PlayerPrefs, while resuming, restarting or returning to the menu
 * undoes those steps. Sound on/off switches AudioListener.volume between exactly 1 and 0 and shows
 * whichever of son or soff turns it back.
 */
using UnityEngine;
using System.Collections;

public class UIManager1 : MonoBehaviour {
	private bool fristtime;
	private bool secondtime;
	GameObject son,soff;
	public GameObject pausemenu;
	private GameObject pausebutton;
	private GameObject bannerads;
	private GameObject mediumbanner;
	void Start () {
		PlayerPrefs.SetInt("ispause",0);
		fristtime = secondtime =true;
		// Each lookup takes the first object with the tag and throws if the scene has none.
		pausebutton = GameObject.FindGameObjectsWithTag("onpause")[0];
		son = GameObject.FindGameObjectsWithTag("son")[0];
		soff = GameObject.FindGameObjectsWithTag("soff")[0];
		pausemenu.SetActive(false);
		// A volume strictly between 0 and 1 matches neither check, so both buttons keep their
		// scene state.
		if(AudioListener.volume == 1.0f){
			son.SetActive(false);
			soff.SetActive(true);
		}
		if(AudioListener.volume == 0.0f){
			son.SetActive(true);
			soff.SetActive(false);
		}
	}
	public void pauseit()
	{
		PlayerPrefs.SetInt("ispause",1);
		AdsManager.ShowAdmobInterstitial();
		Time.timeScale = 0.0f;
		pausemenu.SetActive(true);
		AudioListener.pause=true;
	}

	public void resumit()
	{
		PlayerPrefs.SetInt("ispause",0);
		AudioListener.pause=false;
		StartCoroutine(DelaySomething1());
		pausemenu.SetActive(false);
		Time.timeScale = 1.0f;
		pausebutton.SetActive(true);
	}
	public void soundmute()
	{
		if(AudioListener.volume == 1.0f){
		    AudioListener.volume = 0.0f;
			soff.SetActive(false);
			son.SetActive(true);
			}
	}
	public void soundunmute()
	{
		if(AudioListener.volume == 0.0f){
		    AudioListener.volume = 1.0f;
			soff.SetActive(true);
			son.SetActive(false);
		}
	}
	public IEnumerator DelaySomething()
	{
		yield return new WaitForSeconds(0.5f);
		pausebutton.SetActive(false);
		Time.timeScale=0.0f;		
	}
	public void tomainmune()
	{
		AudioListener.pause=false;
		PlayerPrefs.SetInt("ispause",0);
		
		// When "sm" is 0, full volume is restored before the menu scene loads.
		if(PlayerPrefs.GetInt("sm") == 0)
		{
			AudioListener.volume = 1.0f;
		}
		StartCoroutine(DelaySomething1());
		Time.timeScale = 1.0f;
		Application.LoadLevel("menusence");
	}
	public void restart()
	{
		AudioListener.pause=false;
		PlayerPrefs.SetInt("ispause",0);
		
		if(PlayerPrefs.GetInt("sm") == 0)
		{
			AudioListener.volume = 1.0f;
		}
		// The coroutine waits 0.5 seconds of scaled time, so the wait only elapses because
		// timeScale is set back to 1 below. The current level then reloads.
		StartCoroutine(DelaySomething2());
		PlayerPrefs.SetInt("star",0);	
		PlayerPrefs.SetInt("counterc1",0);
		PlayerPrefs.SetInt("counterc2",0);
		PlayerPrefs.SetInt("checkpointvalue",0);
		Time.timeScale = 1.0f;
	}
	public IEnumerator DelaySomething1()
	{
		yield return new WaitForSeconds(1.0f);
	}
	public IEnumerator DelaySomething2()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(Application.loadedLevel);
	}
}

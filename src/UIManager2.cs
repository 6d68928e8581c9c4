/*
 * Drives the main menu. Button handlers play a click sound, show or hide the settings panel, load
 * other scenes or quit, and write mute flags to PlayerPrefs. The start button slides three EaseUI
 * elements out before it loads the scene named in fristsence.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using EaseTools;

public class UIManager2 : MonoBehaviour {
	public GameObject soundon;
	public GameObject soundoff;
	public int myup;
	public int musicmute;
	public int mutesound;
	public GameObject setting;
	public AudioClip playbutton2;
	public AudioSource audioSource;
	public EaseUI player;
	public EaseUI zombi;
	public EaseUI name;
	public string fristsence;
	public Text soundtext;
	public Text musictext;

	void Start () {
		// AudioListener.pause is global, so it is cleared here in case an earlier scene left it
		// set.
		AudioListener.pause = false;
		if(AudioListener.volume == 1.0f){
			soundon.SetActive(true);
			soundoff.SetActive(false);
		}
		if(AudioListener.volume == 0.0f){
			soundon.SetActive(false);
			soundoff.SetActive(true);
		}
	}
	
	public void fristpage()
	{
		audioSource.PlayOneShot(playbutton2);
		// DelaySomething2 waits 0.4 s and then starts DelaySomething1, which waits 0.6 s more, so
		// the scene loads about 1.0 s after the click while the MoveOut animations play.
		StartCoroutine(DelaySomething2());
		player.MoveOut();
		zombi.MoveOut();
		name.MoveOut();
	}
	public void settingactive()
	{
		audioSource.PlayOneShot(playbutton2);
		setting.SetActive(true);
	}
	public void settingdeactive()
	{
		audioSource.PlayOneShot(playbutton2);
		setting.SetActive(false);
	}
	public void mysoundonoff()
	{
		audioSource.PlayOneShot(playbutton2);
		// Volumes other than exactly 1 or 0 are left unchanged, and the soundon/soundoff icons are
		// not updated here.
		if(AudioListener.volume == 1.0f)
		{
			AudioListener.volume=0.0f;
		}
		else if(AudioListener.volume == 0.0f)
		{
			AudioListener.volume=1.0f;
		}
	}
	public void crediton()
	{
		Application.LoadLevel("newcredit");
	}
	public void creditoff()
	{
	}
	public void mymusiconoff()
	{
		audioSource.PlayOneShot(playbutton2);
		// Writes the opposite of musicmute to "mmute". The field itself is not changed, so
		// repeated calls write the same value.
		if(musicmute == 1){
			PlayerPrefs.SetInt("mmute",0);
		}
		if(musicmute == 0){
			PlayerPrefs.SetInt("mmute",1);
		}
	}
	public void myreview()
	{
		Application.OpenURL("market://details?id=com.red.ball2win");
	}
	public IEnumerator DelaySomething1()
	{
		yield return new WaitForSeconds(0.6f);
		Application.LoadLevel(fristsence);
	}
	public IEnumerator DelaySomething2()
	{
		yield return new WaitForSeconds(0.4f);
		StartCoroutine(DelaySomething1());
	}
	public IEnumerator DelaySomething3()
	{
		yield return new WaitForSeconds(0.4f);
	}
    public IEnumerator DelaySomething4()
	{
		yield return new WaitForSeconds(0.2f);
	}
	public void mylevel1()
	{
		Application.LoadLevel("chselection");
	}
	public void mysoundno()
	{
		PlayerPrefs.SetInt("mute",0);
	}
    public void mysoundoff()
	{
		PlayerPrefs.SetInt("mute",1);
	}
    public void musicfno()
	{
		PlayerPrefs.SetInt("mmute",0);
	}
    public void musicfoff()
	{
		PlayerPrefs.SetInt("mmute",1);
	}
	public void quit()
	{
		Application.Quit();
	}
	public void of()
	{
		// Unlike mysoundonoff, of and on also switch the soundon/soundoff icons to match the new
		// volume.
		if(AudioListener.volume == 1.0f){
		    AudioListener.volume = 0.0f;
			soundon.SetActive(false);
			soundoff.SetActive(true);
			}
	}
	public void on()
	{
		if(AudioListener.volume == 0.0f){
		    AudioListener.volume = 1.0f;
			soundon.SetActive(true);
			soundoff.SetActive(false);
		}
	}
}

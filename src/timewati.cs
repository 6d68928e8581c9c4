/*
 * Shows the persisted life total on screen. Start stores 5 in "totallives", marks the first run,
 * and reads the saved life total and the "currenttimeplus" and "currenthour" values. Update
 * re-reads "unlimited" and "totallives" every frame, clamps a stored negative total to 0, and
 * displays "×" followed by the count.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Xml.Serialization;

using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class timewati : MonoBehaviour{
	
	public GameObject hidetotallive;
	
	private int unlimited;     
	private int mysecond,myhour;
	public Text totallivetext;
	GameObject wait;
	private int myint;
	
	int Playerlife;
	private int currentmin;
	private int currenthour;
	System.DateTime oldDate;
	System.DateTime currentDate;
	private int mycompare,myhourcompare;
	
	
	void Start(){
		PlayerPrefs.SetInt("totallives", 5);
		if (PlayerPrefs.GetInt("FirstStart") == 0)
		{
			PlayerPrefs.SetInt("FirstStart", 1);
			PlayerPrefs.SetInt("totallives", 5);
		}
		
		
		Playerlife = PlayerPrefs.GetInt ("totallives");
		
		myint=PlayerPrefs.GetInt ("currenttimeplus");
		myhour=PlayerPrefs.GetInt ("currenthour");		
		
	}
	
	
	
	
	
	void Update ()
	{	
		
		
		unlimited = PlayerPrefs.GetInt ("unlimited");
		
		Playerlife = PlayerPrefs.GetInt ("totallives");
		// The clamp writes storage only: a total of -1 shows as ×-1 this frame and ×0 the next.
		if (Playerlife <0)
		{
			PlayerPrefs.SetInt ("totallives",0);
		}
		
		
		if (Playerlife<5 && Playerlife>=0 && unlimited ==0){
		}
		
		if (Playerlife ==5 && unlimited ==0){
		}
		
		totallivetext.text = "×"+ Playerlife;
		
	}
}

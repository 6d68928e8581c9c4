/*
 * Reads the stored "totallives" count when started and provides a coroutine that waits one second
 * and then loads the scene named in menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using System.Collections.Generic;
using UnityEngine.Advertisements;

public class addwait : MonoBehaviour {
	
	public int totallives;
	public string menu;
	
	private void Start() {
		totallives = PlayerPrefs.GetInt ("totallives");
		
	}
	
	public System.Collections.IEnumerator DelaySomething1() {
		
		yield return new WaitForSeconds (1);				
		Application.LoadLevel (menu); 
		
	}
}

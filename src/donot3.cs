/*
 * Keeps this object across scene loads until the "created3" preference, read every frame, turns to
 * 1.
 */
using UnityEngine;

public class donot3 : MonoBehaviour {
	
	public int created3;
	void Start () {
		
		// Resetting first stops an old value of 1 from removing the object right away.
		PlayerPrefs.SetInt ("created3",0);
	}
	
	void Awake(){
		if (created3 == 0)
		{
			DontDestroyOnLoad (transform.gameObject);
			PlayerPrefs.SetInt ("ins3", 1);
		}
	}
	
	
	void Update () {
		created3 = PlayerPrefs.GetInt ("created3");
		if (created3 == 1)
		{
			Destroy (this.gameObject);
		}
	}
	
}

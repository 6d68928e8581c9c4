/*
 * Keeps this object across scene loads until the "created2" preference, read every frame, turns to
 * 1.
 */
using UnityEngine;

public class donot2 : MonoBehaviour {
	
	public int created2;
	void Start () {
		
		// Resetting first stops an old value of 1 from removing the object right away.
		PlayerPrefs.SetInt ("created2",0);
	}
	
	void Awake(){
		if (created2 == 0)
		{
			DontDestroyOnLoad (transform.gameObject);
			PlayerPrefs.SetInt ("ins2", 1);
		}
	}
	
	
	void Update () {
		created2 = PlayerPrefs.GetInt ("created2");
		if (created2 == 1)
		{
			Destroy (this.gameObject);
		}
	}
	
}

/*
 * Keeps this object across scene loads and destroys it when the "created1" preference, polled
 * every frame, becomes 1.
 */
using UnityEngine;

public class donot1 : MonoBehaviour {
	
	public int created1;
	
	void Start () {
		
		// A 1 left over from an earlier run would otherwise destroy this object on its first
		// Update.
		PlayerPrefs.SetInt ("created1",0);
		
	}
	
	void Awake(){
		if (created1 == 0)
		{
			DontDestroyOnLoad (transform.gameObject);
			PlayerPrefs.SetInt ("ins1", 1);
		}
	}
	
	// Update is called once per frame
	void Update () {
		created1 = PlayerPrefs.GetInt ("created1");
		if (created1 == 1)
		{
			Destroy (this.gameObject);
		}
	}
	
}

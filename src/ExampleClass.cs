/*
 * Keeps this object alive across scene loads when created is 0 at Awake, and destroys it
 * otherwise.
 */
using UnityEngine;

public class ExampleClass : MonoBehaviour {



	public int created;


	void start()
	{
		created = PlayerPrefs.GetInt ("created");

	}


	void Awake()
	{
		if (created == 0) {

			DontDestroyOnLoad (transform.gameObject);
		} 
		else 
		{

			Destroy (this.gameObject);
		}
	}



}

/*
 * Keeps this object across scene loads, and destroys it once the shared "created" preference
 * becomes 1.
 */
using UnityEngine;

public class donot : MonoBehaviour {
	public int created;
	void Start () {

		PlayerPrefs.SetInt ("created",0);
	}

	/// <summary>
	/// Awake runs before Start, so this checks the inspector value and not the preference.
	/// </summary>
	void Awake(){
		if (created == 0)
				{
						DontDestroyOnLoad (transform.gameObject);
						PlayerPrefs.SetInt ("ins", 1);
				}
	}


	void FixedUpdate () {
		created = PlayerPrefs.GetInt ("created");
		if (created == 1)
				{
						Destroy (this.gameObject);
				}
	}

}

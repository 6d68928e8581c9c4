/*
 * Sets the four flags the donot scripts poll, making their persisted objects destroy themselves.
 */
using UnityEngine;

public class destorynew : MonoBehaviour {

	void Start () {

		PlayerPrefs.SetInt ("created", 1);
		
		PlayerPrefs.SetInt ("created1", 1);
		
		
		PlayerPrefs.SetInt ("created2", 1);


		PlayerPrefs.SetInt ("created3", 1);
		

	}

}

/*
 * Destroys the assigned destroyit object once any collider tagged "threelife" enters this trigger.
 */
using UnityEngine;

public class destroyfallowblock : MonoBehaviour {

	public GameObject destroyit;

	// Use this for initialization
	void Start () {

		}
	
	void OnTriggerEnter2D(Collider2D col1){
		if (col1.gameObject.tag == "threelife")
		{
			
			Destroy (destroyit);
		}
	}
}

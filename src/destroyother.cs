/*
 * Destroys the assigned myobject when a collider tagged "p" enters this object's trigger.
 */
using UnityEngine;

public class destroyother : MonoBehaviour {
	public GameObject myobject;

	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter2D(Collider2D col1){
		if (col1.gameObject.tag == "p")
		{
			Destroy(myobject);
		}
	}

}

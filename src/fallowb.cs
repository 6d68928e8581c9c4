/*
 * Starts the linked fallowplayer moving once a collider tagged "p" enters this trigger.
 */
using UnityEngine;

public class fallowb : MonoBehaviour {

	public fallowplayer myfallow;
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "p")
		{
			myfallow.isfallow = 1;
		}
	}

}

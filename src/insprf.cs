/*
 * Spawns one copy of insobject the first time an object tagged "p" enters this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class insprf : MonoBehaviour {
	public GameObject insobject;
	private	bool fristtime;
	// Use this for initialization
	void Start () {
		fristtime = true;
	}
	void OnTriggerEnter2D(Collider2D col1){	
		if (col1.gameObject.tag == "p") {
		if (fristtime) {
		Instantiate(insobject);
		}
		fristtime = false;
		}
	}
}

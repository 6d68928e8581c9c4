/*
 * Spawns l1 once at position (a, b, c) when an object tagged "p" first enters this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class l61 : MonoBehaviour {
	public GameObject l1;
	public float a;
	public float b;
	public float c;
	private	bool fristtime;
	// Use this for initialization
	void Start () {
		fristtime = true;
	}	
	void OnTriggerEnter2D(Collider2D col1){	
		if (col1.gameObject.tag == "p") {
			if (fristtime) {
				// l1 now points at the clone.
				l1 = Instantiate (l1, new Vector3 (a, b, c), Quaternion.identity);
			}
			fristtime = false;
		}
	}
}

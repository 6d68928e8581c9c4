/*
 * Hides mylisten at start and shows it whenever an object tagged "p" enters this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class lestineffect : MonoBehaviour {
public GameObject mylisten;
	// Use this for initialization
	void Start () {
		mylisten.SetActive (false);
	}
	void OnTriggerEnter2D(Collider2D other){
			if (other.gameObject.tag == "p") {
			mylisten.SetActive (true);
			}
	}
}

/*
 * Watches the counter stored in PlayerPrefs as "zhcounter"; when it equals 5, plays the hand
 * animation and destroys shand one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class handdestroy1 : MonoBehaviour {
	
	public GameObject shand;
	private Animator amin;
	public int zhcounter;

	// Use this for initialization
	void Start () {
		amin=GetComponent<Animator>();
		// Clears any value saved from a previous run.
		PlayerPrefs.SetInt("zhcounter", 0);
	}
	
	void FixedUpdate () {
		zhcounter = PlayerPrefs.GetInt("zhcounter");
		if (zhcounter == 5){
		amin.SetInteger("hand",1);
		StartCoroutine(DelaySomething2());
		}
	}
	public IEnumerator DelaySomething2(){
	yield return new WaitForSeconds(1.00f);
	Destroy(shand);
	}
}

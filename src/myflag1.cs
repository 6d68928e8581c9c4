/*
 * Sets the Animator's fstate to 1 at most once: in Start when the saved checkpoint value is 2,
 * otherwise on the first trigger entry by a collider tagged p.
 */
using UnityEngine;

public class myflag1 : MonoBehaviour {
	
	private Animator anim;
	public bool fristtime;

	private int counterc1;

	private int counterc2;
			
	private int checkpointvalue;
	// Use this for initialization
	void Start () {
		anim=GetComponent<Animator>();
		fristtime = true;
		checkpointvalue=PlayerPrefs.GetInt("checkpointvalue");
		if (checkpointvalue==2&&fristtime){
			anim.SetInteger("fstate",1);
			fristtime=false;
		}
	}
	
	void OnTriggerEnter2D (Collider2D  col){
		if (col.gameObject.tag=="p" && fristtime){
			anim.SetInteger("fstate",1);
			fristtime=false;
			
		}
	}
}

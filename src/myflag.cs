/*
 * Switches this object's Animator to fstate 1 at most once: in Start when the saved checkpoint
 * value is 1, otherwise on the first trigger entry by a collider tagged p.
 */
using UnityEngine;

public class myflag : MonoBehaviour {
	public Animator anim;
	public int counterc1;
	public bool fristtime;

	public int counterc2;

	public int checkpointvalue;
	// Use this for initialization
	void Start () {
		anim=GetComponent<Animator>();
		fristtime = true;
		checkpointvalue=PlayerPrefs.GetInt("checkpointvalue");

		if (checkpointvalue==1&&fristtime){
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

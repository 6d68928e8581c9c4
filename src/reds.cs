/*
 * Mirrors redoff, written by boss1 each step, into the animator's "redoff"; other values change
 * nothing.
 */
using UnityEngine;

public class reds : MonoBehaviour {

	public int redoff;

	public Animator amin;
	void Start ()
	{

		amin = GetComponent<Animator> ();
	
	}
	
	void FixedUpdate () {

		if (redoff == 1) 
		{

			amin.SetInteger ("redoff", 1);
		}

		if (redoff == 0) 
		{
			
			amin.SetInteger ("redoff", 0);
		}
	}
}

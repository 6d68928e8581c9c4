/*
 * Copies greenoff into the Animator's "greenoff" integer each physics step, but only when it is 0
 * or 1.
 */
using UnityEngine;

public class greens : MonoBehaviour {

	public int greenoff;

	public Animator amin;
	void Start ()
	{

		amin = GetComponent<Animator> ();
	
	}
	
	void FixedUpdate () {

		if (greenoff == 1) 
		{

			amin.SetInteger ("greenoff", 1);
		}

		if (greenoff == 0) 
		{
			
			amin.SetInteger ("greenoff", 0);
		}
	}
}

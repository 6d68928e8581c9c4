/*
 * Slides toward s1 by at most step units each physics step without overshooting; mylevel loads the
 * "star" scene.
 */
using UnityEngine;

public class textup : MonoBehaviour {

	public int myup;
	public Transform s1, s2;
	public float step ,step1;

	void Start () {
	
	}
	

	void FixedUpdate () {



		transform.position=Vector2.MoveTowards (transform.position
		                                        ,s1.position
		                                        ,step);
	
	}


public	void mylevel()
	{
		Application.LoadLevel ("star");
	}
}

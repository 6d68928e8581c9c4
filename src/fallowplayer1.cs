/*
 * Moves an object toward the one tagged "p" once another script sets isfallow to 1. The target is
 * looked up two seconds after Start. Contact with an "rr" or "p" collider halts movement, sets the
 * animator's "rstate" to 1, plays the clip, and after half a second adds one to the stored "star"
 * count and removes the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class fallowplayer1 : MonoBehaviour
{
	private GameObject player;
	private AudioSource mysoure;
	public AudioClip myclip;




	private Transform s1;
	private PolygonCollider2D myCollider;



	public float step;
	
	public int isfallow;

	private Animator amin;
	
	// Use this for initialization
	void Start ()
	{
		mysoure = GetComponent<AudioSource> ();
		StartCoroutine (DelaySomething123 ());
		isfallow = 0;
		amin = GetComponent<Animator> ();
		myCollider = GetComponent<PolygonCollider2D> ();
	}
	
	void FixedUpdate () {
		
		// Until s1 is found the item waits in place.
		if (isfallow == 1 && s1 != null) {
			// MoveTowards caps each step: with step 0.1 and Unity's default 0.02 s fixed timestep,
			// the object covers at most 5 units per second.
			transform.position = Vector3.MoveTowards (transform.position, s1.position, step);
		}
		
	}
	
	void OnTriggerEnter2D (Collider2D col1)
	{
		if (col1.gameObject.tag == "rr" || col1.gameObject.tag == "p")
		{
			isfallow = 0;
			// The animation starts before the coroutine's half-second wait, so it plays before the
			// object is destroyed.
			amin.SetInteger ("rstate", 1);
			StartCoroutine (DelaySomething1 ());
		}
	}
	
	
	
	
	public IEnumerator DelaySomething1()
	{
		mysoure.PlayOneShot (myclip);
		
		// Turning the collider off keeps a second touch from counting twice.
		myCollider.enabled = !myCollider.enabled;
		
		yield return new WaitForSeconds (0.5f);
		
		// GetInt returns 0 for a missing key, so the first collected object stores 1.
		PlayerPrefs.SetInt ("star", PlayerPrefs.GetInt ("star") + 1);
		
		Destroy (this.gameObject);
		
	}
	
	
	public IEnumerator DelaySomething123()
	{
		// The two-second wait gives the object tagged "p" time to exist before the search runs
		// only once.
		yield return new WaitForSeconds (2f);
		
		player = GameObject.FindGameObjectWithTag ("p");
		s1 = player.GetComponent<Transform> ();
	}
	
}

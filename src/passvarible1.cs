/*
 * Works as a one-way switch: the player tagged "p" touching it sets isopen to 1, which nothing
 * here resets, and plays a click.
 */
using UnityEngine;
using System.Collections;

public class passvarible1 : MonoBehaviour {

	public open myopenscript;

	public AudioClip buttonsound;
	public AudioSource audioSource;

	private Animator amin;

	void Start () 
	{
		amin = GetComponent<Animator>  ();
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "p") 
		{
			myopenscript.isopen = 1;
			audioSource.PlayOneShot (buttonsound);
			amin.SetInteger ("press", 1);
			StartCoroutine (DelaySomething ());
		}
	}

	public IEnumerator DelaySomething()
	{
		yield return new WaitForSeconds (0.3f);
		// Lets the button animation spring back after 0.3 s while the gate stays open.
		amin.SetInteger ("press", 0);
	}
	
}

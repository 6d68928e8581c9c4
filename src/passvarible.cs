/*
 * Acts as a pressure plate for the open script. Any object tagged "p", "box", "zom" or "bomb" on
 * it sets isopen to 1 and "press" to 1, with a click on entry. Leaving sets isopen to 2 and
 * "press" to 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class passvarible : MonoBehaviour {

	public AudioClip buttonsound;
	public AudioSource audioSource;

	public open myopenscript;

	private Animator amin;

	void Start()
	{
		amin = GetComponent<Animator>  ();
	}
	void OnTriggerEnter2D(Collider2D other)
	{


		if (other.gameObject.tag == "p" || other.gameObject.tag == "box" || other.gameObject.tag == "zom" || other.gameObject.tag == "bomb") 
		{
			audioSource.PlayOneShot (buttonsound);
			myopenscript.isopen = 1;
			amin.SetInteger ("press", 1);
			StartCoroutine (DelaySomething ());
		}
	}

   void OnTriggerStay2D(Collider2D other)
	{
		if (other.gameObject.tag == "p" || other.gameObject.tag == "box" || other.gameObject.tag == "zom" || other.gameObject.tag == "bomb") 
		{
			// Reasserted every step, so if one presser leaves while another stays, the exit's
			// value of 2 is overwritten on the next physics step.
			myopenscript.isopen = 1;
			amin.SetInteger ("press", 1);
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		if (other.gameObject.tag == "p" || other.gameObject.tag == "box" || other.gameObject.tag == "zom" || other.gameObject.tag == "bomb") 
		{
			myopenscript.isopen = 2;
			amin.SetInteger ("press", 0);
		}
	}

	public IEnumerator DelaySomething()
	{
		yield return new WaitForSeconds (0.3f);
	}
}

/*
 * Bobs a body up or down with myforce each physics step, switching to up on an "lb" trigger and
 * down on an "rb" trigger.
 */
using UnityEngine;
using System.Collections;

public class updownforce : MonoBehaviour {

	public bool mu ;
	public bool mn;

			public int myforce;

	private Rigidbody2D mybody;
	void Start () {
	
			mybody=GetComponent<Rigidbody2D>();

		mu = true;
	}
	

	void FixedUpdate () {



		if (mu) {
						mybody.AddForce (Vector2.up * myforce);

						// A coroutine starts every step, so each push is followed 0.2 s later by a
						// sideways nudge of 10, left while rising and right while falling.
						StartCoroutine (DelaySomething1 ());

				}

		

		if(mn)
		{
			
			mybody.AddForce (Vector2.down * myforce);

		
			StartCoroutine (DelaySomething2 ());

		}


	}
	
	void OnTriggerEnter2D(Collider2D col)
	{
		
		if (col.gameObject.tag == "lb") 
		{
			
			mu=true;
			mn=false;
			
		}
		
		if (col.gameObject.tag == "rb") 
		{
			
			mn=true;
			mu=false;
			
		}
		
	}
	
	public IEnumerator DelaySomething1()
	{
		yield return new WaitForSeconds (0.2f);

		mybody.AddForce (Vector2.left * 10);
	}

	public IEnumerator DelaySomething2()
	{
		yield return new WaitForSeconds (0.2f);
		
		mybody.AddForce (Vector2.right * 10);
	}

}

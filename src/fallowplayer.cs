/*
 * Moves an object toward the one tagged "p" after a fallowb or fallowo trigger sets isfallow to 1.
 * Start clears isfallow and begins a two-second wait before looking up that target. Touching a "p"
 * or "oo" collider stops the movement, sets the animator state, plays the clip, and half a second
 * later adds one to the saved "star" count and destroys the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class fallowplayer : MonoBehaviour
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
						// MoveTowards never overshoots, so with step 0.1 the object closes at most
						// 0.1 units per physics tick.
						transform.position = Vector3.MoveTowards (transform.position, s1.position, step);
				}

		}

	void OnTriggerEnter2D (Collider2D col1)
		{
				if (col1.gameObject.tag == "p" || col1.gameObject.tag == "oo")
					{
						isfallow = 0;
						amin.SetInteger ("ostate", 1);
						StartCoroutine (DelaySomething1 ());
				}
		}


	
		
		public IEnumerator DelaySomething1()
		{
				mysoure.PlayOneShot (myclip);

				// Flipping the collider here stops more trigger calls during the half-second wait.
				myCollider.enabled = !myCollider.enabled;

				yield return new WaitForSeconds (0.5f);
				
					// A missing key reads as 0, so the first pickup stores 1, and a stored 3
					// becomes 4.
					PlayerPrefs.SetInt ("star", PlayerPrefs.GetInt ("star") + 1);

						Destroy (this.gameObject);
				
		}

		
		public IEnumerator DelaySomething123()
		{
				yield return new WaitForSeconds (2f);
		
				// The lookup runs only once, so an object tagged "p" that appears later is never
				// picked up.
				player = GameObject.FindGameObjectWithTag ("p");
				s1 = player.GetComponent<Transform> ();
		}

	}

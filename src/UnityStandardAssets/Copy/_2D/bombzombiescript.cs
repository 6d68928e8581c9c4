/*
 * Drives a rolling enemy that is pushed right or left each physics step and sent back by triggers
 * tagged "l" and "r". What happens on contact with the object tagged "p" depends on its
 * PlatformerCharacter2D.isgrounded. An airborne player stomps the enemy and earns a "star". The
 * stomp starts DelaySomething1, which sets myvalue and desvalue to 1 on the mybomb and dong
 * components, flips the collider and then removes orgzom. A grounded player loses one "life1" and
 * is knocked away. Counters live in PlayerPrefs and are reread every FixedUpdate, so increments
 * build on the stored values.
 */
using UnityEngine;
using System.Collections;

namespace UnityStandardAssets.Copy._2D
{
	public class bombzombiescript : MonoBehaviour {
		
		private PlatformerCharacter2D mycontroller;
		private bool mu =true;
		
		private Transform playertrans;
		private Transform zombietrans;
		
		private AudioSource mysoure;
		
		public AudioClip  myclip;
		
		public  GameObject mybomb;
		public  GameObject dong;
		private zombiscript2 mypass;
		
		private fordongdestroy mydes;
		private PolygonCollider2D myCollider;
		
		private GameObject player;
		private Rigidbody2D playerbody;
		
		
		
		private int leftforce;
		private int rightforce;
		
		private int star;
		private int lives;

		private Animator amin;
		private Rigidbody2D mybody;
		
		private bool mn;
		public float moveforce;
		private int myjumpc;
		
		
		public GameObject orgzom;
		
		private int tscale;
		
		void  Start () 
		{
			mysoure =GetComponent<AudioSource>();

			
			lives = PlayerPrefs.GetInt ("life1");
			
			
			
			mu = true;
			
			amin = GetComponent<Animator>();
			
			mybody=GetComponent<Rigidbody2D> ();
			
			myCollider =GetComponent<PolygonCollider2D>();
			
			mypass=mybomb.GetComponent<zombiscript2> ();
			
			mydes=dong.GetComponent<fordongdestroy> ();
			
			zombietrans = GetComponent<Transform>();
			
			// Player references are fetched after a 1 second delay; a collision before then brings
			// them.
			StartCoroutine (DelaySomething2 ());
			
		}
		
		
		
		
		void FixedUpdate()
		{
			
			leftforce = PlayerPrefs.GetInt ("leftforce");
			rightforce = PlayerPrefs.GetInt ("rightforce");
			
			star = PlayerPrefs.GetInt ("star");
			// Reread each step so that a star or life change made elsewhere is seen before this
			// object adds to it.
			lives = PlayerPrefs.GetInt ("life1");
			
			myjumpc = PlayerPrefs.GetInt ("isground");
			
			
			
			// tscale only changes while life1 is 0 or more and timeScale is exactly 0 or 1; any
			// other case, such as timeScale 0.5, keeps the last value, which starts at 0.
			if (Time.timeScale == 0 && lives >= 0) 
			{
				
				tscale=0;
			}
			
			if (Time.timeScale == 1 && lives >= 0) 
			{
				
				tscale=1;
			}
			
			
			if (mu) 
			{
				
				// With tscale 0 both the force and the turn are zeroed, so a paused game stops the
				// roll.
				mybody.AddForce (Vector2.right * moveforce * tscale);
				
				
				
				// A turn about -z is clockwise, matching a roll to the right; the left branch
				// turns the other way.
				transform.Rotate (-Vector3.forward * 0.9f * tscale);
				
				
			}
			
			
			if (mn) 
			{
				
				mybody.AddForce (Vector2.left * moveforce * tscale);
				
				
				transform.Rotate (-Vector3.back * 0.9f * tscale);
				
			}
			
			
			
			
		}
		
		void OnTriggerEnter2D(Collider2D col1)
		{
			
			if(col1.gameObject.tag == "l")
			{
				
				mu=true;
				mn=false;
				
				
			}
			
			
			if (col1.gameObject.tag == "r") 
			{
				
				mn =true;
				mu =false;
				
			}
			
			
			
		}
		
		
		void OnCollisionEnter2D(Collision2D col)
		
		{
			
			// A touch before DelaySomething2 has looked the player up takes it from the contact.
			if (col.gameObject.tag == "p")
			{
				player = col.gameObject;
				playerbody = player.GetComponent<Rigidbody2D>();
				playertrans = player.GetComponent<Transform>();
				mycontroller = player.GetComponent<PlatformerCharacter2D>();
			}
			
			if (col.gameObject.tag == "p"  && !mycontroller.isgrounded) 
			{
				
				mysoure.PlayOneShot(myclip);
				// Clearing both flags stops the roll while the death sequence plays.
				mu = false;
				mn = false;
				
				playerbody.AddForce (new Vector2 (0 , 3550));
				
				star = star + 1;
				
				PlayerPrefs.SetInt ("star", star);
				
				amin.SetInteger("zstate",1);
				
				StartCoroutine (DelaySomething1 ());
				
			}
			
			
			
			
			if (col.gameObject.tag == "p" && mycontroller.isgrounded) 
			{
				
				
				// The knockback points away from the enemy: an enemy right of the player pushes it
				// with (-2700, 2300), and equal x positions push nowhere and cost no life.
				if(zombietrans.position.x > playertrans.position.x)
				{
					
					lives = lives - 1 ;
					
					
					playerbody.AddForce (new Vector2(-2700 , 2300 ));
					PlayerPrefs.SetInt ("life1" , lives);
				}
				
			}
			
			
			if (col.gameObject.tag == "p" && mycontroller.isgrounded) 
			{
				
				
				if(zombietrans.position.x < playertrans.position.x)
				{
					
					lives = lives - 1 ;
					
					PlayerPrefs.SetInt ("life1" , lives);
					
					
					playerbody.AddForce (new Vector2(2700 , 2300 ));
					
					
				}
				
			}
			
			
			
		}
		
		
		
		public IEnumerator DelaySomething1()
		{
			yield return new WaitForSeconds (0.5f);
			
			mydes.desvalue = 1;
			
			mypass.myvalue = 1;
			
			myCollider.enabled= !myCollider.enabled;
			
			yield return new WaitForSeconds (0.5f);
			
			Destroy (orgzom);
			
			
		}
		
		public IEnumerator DelaySomething2()
		{
			// Finds the first object tagged "p" and caches its body, transform and controller for
			// the collision branches.
			yield return new WaitForSeconds (1f);
			
			
			
			player =GameObject.FindGameObjectWithTag("p");
			
			playerbody= player.GetComponent<Rigidbody2D>();
			
			
			playertrans = player.GetComponent<Transform>();
			
			
			
			mycontroller = player.GetComponent<PlatformerCharacter2D>();
			
			
			
		}
	}
}

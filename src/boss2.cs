/*
 * Runs a rolling boss that the player tagged "p" must stomp six times. Each stomp bounces the
 * player, adds a "star" and raises zhcounter, and 0.4 s later the count is checked. At six,
 * DelaySomething1 sets the defeat state, stores "level12score" and removes mylevelcontrol and
 * orgzom. Touching the boss while "isground" is 1 costs a "life1" and throws the player toward the
 * side named by "leftforce" or "rightforce". Each FixedUpdate also hides one of the f1 to f6
 * markers by count and rolls the boss as its direction flags say.
 */
using UnityEngine;
using System.Collections;

public class boss2 : MonoBehaviour {

	public AudioSource mysoure;
	
	public AudioClip  myclip;
	



	
	public GameObject f1;
	public GameObject f2;
	public GameObject f3;
	public GameObject f4;
	public GameObject f5;
	public GameObject f6;
	
	public GameObject fhand;
	public GameObject shand;
	
	
	public int zhcounter;


	
	public GameObject mylevelcontrol;
	
	public GameObject player;
	
	private Rigidbody2D playerbody;
	
	
	
	private int leftforce;
	private int rightforce;
	
	private int star;
	private int lives;
	
private Animator amin;
	private Rigidbody2D mybody;
	
	private bool mn, mu = true;
	public float moveforce;
	private int myjumpc;
	
	
	public GameObject orgzom;
	
	private int tscale;
	
	void  Start () 
	{
		// Replaces any AudioSource set in the inspector with this object's own component.
		mysoure =GetComponent<AudioSource>();
		
		lives = PlayerPrefs.GetInt ("life1");
		
		
		
		mu = true;
		
		amin = GetComponent<Animator>();
		
		mybody=GetComponent<Rigidbody2D> ();
		
		
		// Caches the body of the inspector-assigned player after one second.
		StartCoroutine (DelaySomething123 ());
		
		
	}
	
	
	
	
	void FixedUpdate()
	{
		
		
	
		
		
		// Saved every step so the stored count tracks the field, even when it is edited in the
		// inspector.
		PlayerPrefs.SetInt ("zhcounter" , zhcounter); 
		
		// One hit hides f6 and six hide f1; only the marker for the current count is touched each
		// step.
		if(zhcounter == 1)
		{
			
			f6.SetActive (false);
		}
		
		if(zhcounter == 2)
		{
			
			f5.SetActive (false);
		}
		
		if(zhcounter == 3)
		{
			
			f4.SetActive (false);
		}
		
		if(zhcounter == 4)
		{
			
			
			f3.SetActive (false);
		}
		
		if(zhcounter == 5)
		{
			
			f2.SetActive (false);
		}
		
		if(zhcounter == 6)
		{
			
			f1.SetActive (false);
		}
		
		
		
		
		
		leftforce = PlayerPrefs.GetInt ("leftforce");
		rightforce = PlayerPrefs.GetInt ("rightforce");
		
		star = PlayerPrefs.GetInt ("star");
		lives = PlayerPrefs.GetInt ("life1");
		
		myjumpc = PlayerPrefs.GetInt ("isground");
		
		
		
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
			
			mybody.AddForce (Vector2.right * moveforce * tscale);
			
			
			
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
		
		// A touch before DelaySomething123 has looked the player up takes it from the contact.
		if (col.gameObject.tag == "p")
		{
			playerbody = col.gameObject.GetComponent<Rigidbody2D>();
		}
		
		// "isground" 0 means the player is airborne, which counts as a stomp.
		if (col.gameObject.tag == "p" && myjumpc == 0) 
		{
			
			playerbody.AddForce (new Vector2 (0 , 3550));
			
			star = star + 1;
			
			PlayerPrefs.SetInt ("star", star);
			
			zhcounter = zhcounter + 1;
			
			PlayerPrefs.SetInt ("zhcounter", zhcounter);
			
			mysoure.PlayOneShot(myclip);
			
			StartCoroutine (DelaySomething ());

			
			
			
		}
		
		

		
		// trans and trans1 each set one of leftforce and rightforce to 1 and the other to 0, so
		// with only those writers a contact takes one life and pushes one way.
		if (col.gameObject.tag == "p" && myjumpc == 1 && leftforce == 1) 
		{
			
			
			lives = lives - 1 ;
			
			
			playerbody.AddForce (new Vector2(-2700 , 2300 ));
			PlayerPrefs.SetInt ("life1" , lives);
			
		}
		
		
		if (col.gameObject.tag == "p" && myjumpc == 1 && rightforce == 1) 
		{
			
			
			lives = lives - 1 ;
			
			PlayerPrefs.SetInt ("life1" , lives);
			
			
			playerbody.AddForce (new Vector2(2700 , 2300 ));
			
			
			
		}
		
		
	}
	
	
	public IEnumerator DelaySomething1()
	{
		amin.SetInteger("zstate",1);
		
		yield return new WaitForSeconds (0.7f);
		
		PlayerPrefs.SetInt ("level12score" , 15);
		
		Destroy (mylevelcontrol);
		
		Destroy (orgzom);
		
		
	}

	public IEnumerator DelaySomething()
	{
		
		

		yield return new WaitForSeconds (0.4f);
		
		
		
		
		
		
		// The count is read after the wait, so it includes any stomp landed in the meantime.
		if(zhcounter >= 6)
		{
			
			StartCoroutine (DelaySomething1 ());
			
		}

	}
	
	public IEnumerator DelaySomething123()
	{
		yield return new WaitForSeconds (1f);
		
		playerbody= player.GetComponent<Rigidbody2D>();
	}
	
}

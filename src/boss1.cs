/*
 * Runs a rolling boss that can only be stomped once two switches are off. When redoff and greenoff
 * are both 1, rgoff becomes 1, and each FixedUpdate pushes all three to reds, greens and forboss1.
 * A stomp while "isground" is 0 bounces the player, adds a "star", raises zhcounter and resets the
 * switches 0.7 s later. Any other player contact costs a "life1" and knocks the player the way
 * "leftforce" or "rightforce" says. Six stomps end the fight in DelaySomething1.
 */
using UnityEngine;
using System.Collections;

public class boss1 : MonoBehaviour {

	private AudioSource mysoure;
	
	public AudioClip  myclip;
	public AudioClip  mypush;
	
	private GameObject push;
	private GameObject mybombsound;

	
	
	
	
	public GameObject f1;
	public GameObject f2;
	public GameObject f3;
	public GameObject f4;
	public GameObject f5;
	public GameObject f6;
	
	public int zhcounter;
	
	public GameObject menuobject;
	
	public greens gscript;
	public reds rscript;
	
	public int redoff;
	public int greenoff;
	
	public int rgoff;
	
	public forboss1 forboss1script;
	
	
	
	
	public Rigidbody2D playerbody;
	
	
	
	private int leftforce;
	private int rightforce;
	
	private int star;
	private int lives;
	
private Animator amin;
	private Rigidbody2D mybody;
	
	/// <summary>
	/// Only mu is initialised, so the boss starts rolling right and mn starts false.
	/// </summary>
	private bool mn,mu = true;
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
		
		
		
	}
	
	
	
	
	void FixedUpdate()
	{


		rscript.redoff = this.redoff;
		
		gscript.greenoff = this.greenoff;
		
		// rgoff is sent before it is recomputed below, so forboss1 sees a new value one step
		// later.
		forboss1script.rgoff = this.rgoff;
		
		
		if (this.redoff == 1 && this.greenoff == 1) 
		{
			
			rgoff = 1;
		}
		
		
		
		
		PlayerPrefs.SetInt ("zhcounter" , zhcounter); 
		
		// Each count hides one marker, from f6 at one hit to f1 at six; a count set above 1 in the
		// inspector leaves the earlier markers shown.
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
		
		
		
		// The stomp and hurt branches cannot both fire on one contact, since this one needs
		// isground 0 and rgoff 1 and the others need isground 1 or rgoff 0.
		if (col.gameObject.tag == "p" && myjumpc == 0 && rgoff == 1) 
		{
			
			playerbody.AddForce (new Vector2 (0 , 5000));
			
			star = star + 1;
			
			PlayerPrefs.SetInt ("star", star);
			
			zhcounter = zhcounter + 1;
			
			PlayerPrefs.SetInt ("zhcounter", zhcounter);
			
			StartCoroutine (DelaySomething2 ());
			
			if(zhcounter >= 6)
			{
				
				StartCoroutine (DelaySomething1 ());
				
			}
			
			
			
		}
		
		

		
		if (col.gameObject.tag == "p" ) 
		{
			
			
			
			
			
			// trans and trans1 each set one of leftforce and rightforce to 1 and the other to 0,
			// which picks the knockback side.
			if(((myjumpc == 1) || (rgoff == 0))  && leftforce == 1)
			{


				lives = lives - 1 ;
				
				
				playerbody.AddForce (new Vector2(-3000 , 2600 ));
				PlayerPrefs.SetInt ("life1" , lives);
				
				
				// A hit resets both switches, so they must be turned off again before the next
				// stomp.
				this.greenoff = 0;
				this.redoff = 0;
				rgoff = 0;
				
				mysoure.PlayOneShot(mypush);
				StartCoroutine (DelaySomething3 ());
				
			}
			
		}
		
		
		if (col.gameObject.tag == "p" )
		{
			
			

			
			
			if(((myjumpc == 1) || (rgoff == 0))  && rightforce == 1)
			{
				
				lives = lives - 1 ;
				
				PlayerPrefs.SetInt ("life1" , lives);
				
				
				playerbody.AddForce (new Vector2(3000 , 2600 ));
				
				
				this.greenoff = 0;
				this.redoff = 0;
				rgoff = 0;
				
				mysoure.PlayOneShot(mypush);
				
				StartCoroutine (DelaySomething3 ());
				
			}
			
		}
		
		
	}
	
	
	public IEnumerator DelaySomething1()
	{

		amin.SetInteger("zstate",1);
		
		yield return new WaitForSeconds (1f);
		
		// Records 15 under "level24score" before removing menuobject and the boss.
		PlayerPrefs.SetInt ("level24score" , 15);
		
		Destroy (menuobject);
		
		Destroy (orgzom);
		
		
	}
	
	public IEnumerator DelaySomething2()
	{
		
		mysoure.PlayOneShot(myclip);
		
		yield return new WaitForSeconds (0.7f);
		
		
		this.greenoff = 0;
		this.redoff = 0;

		rgoff = 0;
		
		Destroy (mybombsound);
		
		
		
	}
	
	
	public IEnumerator DelaySomething3()
	{
		yield return new WaitForSeconds (0.7f);
		
		Destroy (push);
	}
}

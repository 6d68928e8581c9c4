/*
 * Drives a rolling player through a level with two checkpoints: Move turns input into forces and
 * rotation, tagged colliders and triggers decide hits, and coroutines apply delayed effects. Lives
 * and the star count are not counted here. They are re-read on every physics step from the "life1"
 * and "star" PlayerPrefs keys, and PlatformerCharacter2D1 writes "life1" each frame. Every fatal
 * path lowers the persisted "totallives" at most once per scene load, guarded by fristtime, and
 * ends in a scene reload.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
namespace UnityStandardAssets.Copy._2D
{
    public class PlatformerCharacter2D : MonoBehaviour
    {

    	private CircleCollider2D myCollider;
    	private AudioSource mysoure;
    
    	public AudioClip myclip;
    	public AudioClip mypush;
    	public AudioClip mycheckpoint;
    	public AudioClip mydie;
    
    	public bool mybool;
    	private bool bc1;
    	private bool bc2=true;
    	public Text tlifetext;
    	private GameObject cemra;
    	private GameObject player;
    	/// <summary>
    	/// Every totallives decrement in this class checks this flag and clears it, and only Start
    	/// sets it, so one scene load costs at most one life.
    	/// </summary>
    	private bool fristtime;
    	private GameObject cc1;
    	private GameObject cc2;
    	public Transform mypos1;
    	public Transform mypos2;
    	private float movespeed1 = 130f;
    	public int checkpointvalue;
    	private int counterc1;
    	private int counterc2;
    	private GameObject mycheckpoint1;
    	private GameObject mycheckpoint2;
    	/// <summary>
    	/// Multiplier of 1 or 0 on each force and rotation in Move; 0 freezes the player while
    	/// dying.
    	/// </summary>
    	private int stopit;
    	private int totallives;
    	private int lives;
    	private int zombicounter;
    	
    	private Animator amin;

    	public int mystarcounter;
		public bool isgrounded;

		private Rigidbody2D m_Rigidbody2D;
		private float m_MaxSpeed = 80f;
		private float m_JumpForce = 3000f;
		
		/// <summary>
		/// One-shot flags, so h3, h2 and h1 are each deactivated only once as lives reaches 2, 1
		/// and 0.
		/// </summary>
		private bool f1,f2,f3;
		public GameObject h1,h2,h3;
		public Image myimage;
		
		
		private void Start()
		{
			f1=f2=f3 = true;
			mysoure =GetComponent<AudioSource>();
			bc1 = true;
			bc2 = true;
			cemra = GameObject.FindGameObjectsWithTag("MainCamera")[0];
			tlifetext.text = PlayerPrefs.GetInt("totallives")+" x";
			fristtime = true;
			stopit = 1;
			lives = 3;
			PlayerPrefs.SetInt ("life1", lives);
			totallives=PlayerPrefs.GetInt("totallives");
			// Start does not return after this load request, so the setup below still runs.
			if(totallives <= 0)
			{
				Application.LoadLevel("menusence");	
			}
			
			myCollider =  GetComponent<CircleCollider2D>();
			amin =  GetComponent<Animator>();
			
			m_Rigidbody2D = GetComponent<Rigidbody2D>();
			// FindGameObjectWithTag finds only active objects, so cc1 and cc2 must start active;
			// they are hidden below and shown again only for a restored checkpoint.
			cc1 = GameObject.FindGameObjectWithTag ("cc1");
			
			cc2 = GameObject.FindGameObjectWithTag ("cc2");
			mycheckpoint1 = GameObject.FindGameObjectWithTag ("c1");
			mycheckpoint2 = GameObject.FindGameObjectWithTag ("c2");
			cc1.SetActive (false);
			cc2.SetActive (false);
			counterc1 = PlayerPrefs.GetInt ("counterc1");
			counterc2 = PlayerPrefs.GetInt ("counterc2");
			
			checkpointvalue = PlayerPrefs.GetInt ("checkpointvalue");
			
			// The restored count is also written to "star" because FixedUpdate overwrites
			// mystarcounter from that key. Example: 7 stars saved at c1 gives "star" 7 and a spawn
			// at mypos1.
			if (checkpointvalue == 1) {
				Destroy (mycheckpoint1);
				cc1.SetActive (true);
				mystarcounter = counterc1;
				PlayerPrefs.SetInt ("star", counterc1);
				transform.position = mypos1.position;		
			}
			if (checkpointvalue == 2) {
				Destroy (mycheckpoint2);
				cc2.SetActive (true);
				mystarcounter = counterc2;
				PlayerPrefs.SetInt ("star", counterc2);
				transform.position = mypos2.position;		
			}
			if (checkpointvalue == 0) {
				PlayerPrefs.SetInt ("star", 0);
			}
			// mybool turns true after one second, so Move gives no air control just after
			// spawning.
			StartCoroutine(DelaySomething15());
		}


		private void FixedUpdate(){
			mystarcounter = PlayerPrefs.GetInt("star");
			lives = PlayerPrefs.GetInt("life1");
			// Writing totallives back each step persists decrements made in the collision handlers
			// before the reload happens.
			PlayerPrefs.SetInt("totallives",totallives);
			
			// Each star adds 0.0666: 10 stars fill 0.666 of the image, and 15 fill about 0.999.
			myimage.GetComponent<Image>().fillAmount = 0.0666f*mystarcounter;

			
			if(lives == 2 && f1)
			{
				h3.SetActive(false);
				f1 = false;
			}
			if(lives == 1 && f2)
			{
				h2.SetActive(false);
				f2 = false;
			}
			if(lives == 0 && f3)
			{
				h1.SetActive(false);
				f3 = false;
			}
			
			if (lives <= 0) {
				if (fristtime) {
					totallives = totallives - 1;
					fristtime =false;
				}
				stopit = 0;
				movespeed1 = 0f;
				m_JumpForce = 0f;
				StartCoroutine (DelaySomething1 ());
			}
		}

		
		/// <summary>
		/// A grounded jump skips the rolling push, and airborne steering needs mybool. Example with
		/// move 1 and stopit 1: grounded gives force (130, 0) and a -0.09 degree turn about z;
		/// airborne gives (80, 0) between two -2 degree turns.
		/// </summary>
		public void Move(float move, bool jump)
		{
			if ( !jump && isgrounded) {
				transform.Rotate(-Vector3.forward * move *stopit* 0.09f); 
				m_Rigidbody2D.AddForce(new Vector2((move * stopit )* movespeed1, 0F));
			}
			
			if ( !isgrounded && mybool) {
				transform.Rotate(-Vector3.forward * stopit *move *2); 
				m_Rigidbody2D.AddForce(new Vector2((move * stopit )* m_MaxSpeed, 0F));
				transform.Rotate(-Vector3.forward * stopit *move *2); 
			}
			
			// If the player should jump...
			if ( jump && isgrounded) {
				mysoure.PlayOneShot(myclip);
				m_Rigidbody2D.AddForce (new Vector2 (0F, m_JumpForce));	
				StartCoroutine(DelaySomething7());
			}
		}
		public  System.Collections.IEnumerator DelaySomething1()  {
			
			
			yield return new WaitForSeconds (1.5f);
			Application.LoadLevel (Application.loadedLevel);
		
		}
		
		/// <summary>
		/// Undoes a grounded "zom" push after 0.2 s by putting the three speeds back to their
		/// initial 130, 80 and 3000.
		/// </summary>
		public System.Collections.IEnumerator DelaySomething2()
		{
			
			yield return new WaitForSeconds (0.2f);
			amin.SetInteger ("pstate", 3);
			movespeed1 = 130f;
			m_MaxSpeed = 80f;
			m_JumpForce=3000f;
		}	
		
		
		/// <summary>
		/// Death sequence: the sound plays at once, camera follow goes off and the collider is
		/// toggled after 0.5 s, stopit becomes 0 after another 0.5 s, then the ad-and-reload step
		/// runs, about 1.5 s in all.
		/// </summary>
		public System.Collections.IEnumerator DelaySomething3()
		{
			
			mysoure.PlayOneShot(mydie); 
			yield return new WaitForSeconds (0.5f);
			cemra.GetComponent<CameraFollow>().enabled = false;  
			myCollider.enabled =!myCollider.enabled;
			yield return new WaitForSeconds (0.5f);
			amin.SetInteger ("pstate", 5);
			stopit = 0;
			
				StartCoroutine (DelaySomething123());
		}


		public System.Collections.IEnumerator DelaySomething4()
		{
			yield return new WaitForSeconds (0.25f);
			amin.SetInteger ("pstate", 1);
		}
		
		public System.Collections.IEnumerator DelaySomething5()
		{
			yield return new WaitForSeconds (1.0f);
			amin.SetInteger ("pstate", 1);
		}
		
		
		public System.Collections.IEnumerator DelaySomething7()
		{
			yield return new WaitForSeconds (0.14f);		
		}
		/// <summary>
		/// bc1 stays true for 1.1 s after the first c1 sound, so re-entries in that window replay
		/// it and later ones do not.
		/// </summary>
		public  System.Collections.IEnumerator DelaySomething8()  {
			yield return new WaitForSeconds (1.1f);	
			bc1=false;
		}
		public  System.Collections.IEnumerator DelaySomething9()  {
			yield return new WaitForSeconds (1.1f);	
			bc2=false;
		}
		public System.Collections.IEnumerator DelaySomething6()
		{
			yield return new WaitForSeconds (1.0f);
			amin.SetInteger ("pstate", 1);
		}
		  public System.Collections.IEnumerator DelaySomething15()   {
			yield return new WaitForSeconds (1.0f);
			mybool = true;
		}

		/// <summary>
		/// totallives is already lowered here: at 4, 3, 2 or 0 an interstitial is shown, and any
		/// other value only waits 0.5 s before the reload.
		/// </summary>
		public System.Collections.IEnumerator DelaySomething123()
		{if (totallives == 4 || totallives == 2) {
				AdsManager.ShowAdmobInterstitial ();
			}
			
			if (totallives == 3 || totallives == 0) {
				AdsManager.ShowAdmobInterstitial ();
			}
			yield return new WaitForSeconds (0.5f);
			Application.LoadLevel (Application.loadedLevel);
			
		}
		
		/// <summary>
		/// Stay re-sets isgrounded on each physics step of contact, so an Exit from one ground
		/// object while another is still touched is corrected on the next step.
		/// </summary>
		private void OnCollisionStay2D(Collision2D col)
		{
			if (col.gameObject.tag == "g") {
				
				isgrounded = true;
			}
			if (col.gameObject.tag == "dblock") {
				
				isgrounded = true;
			}
		}
		private void OnCollisionExit2D(Collision2D col)
		{
			
			if (col.gameObject.tag == "g") {
				
				isgrounded = false;
			}
			if (col.gameObject.tag == "dblock") {
				
				isgrounded = false;
			}
			
		}
		
		private void OnCollisionEnter2D(Collision2D col)
		{	
			
			if (col.gameObject.tag == "g") {
				isgrounded = true;
			}
			if (col.gameObject.tag == "bomb") {
				if(fristtime)
				{totallives = totallives - 1;
				}
				fristtime =false;
				stopit = 0;
				movespeed1 = 0f;
				m_JumpForce = 0f;
				amin.SetInteger("pstate",6);
				StartCoroutine(DelaySomething3());
				
			}
			
			// The same seven tags are fatal here for solid colliders and in OnTriggerEnter2D for
			// triggers.
			if(col.gameObject.tag =="threelife"|| col.gameObject.tag == "red"||col.gameObject.tag == "blue"
				||col.gameObject.tag == "orange" ||col.gameObject.tag == "bbb"||col.gameObject.tag == "rr"
				||col.gameObject.tag == "oo"){
				if(fristtime)
				{totallives = totallives - 1;
					fristtime =false;
				}
				stopit=0;
				movespeed1 = 0f;
				m_JumpForce =0f;
				amin.SetInteger("pstate",6);
				StartCoroutine(DelaySomething3());
				
			}
			
			
			
			// The outcome depends on lives read from "life1", which this class never lowers: above
			// 1 it is a push undone after 0.2 s, and at exactly 1 it is the death sequence.
			if (col.gameObject.tag=="zom"  && isgrounded == true && lives > 1)
			{
				amin.SetInteger("pstate",2);
				
				mysoure.PlayOneShot(mypush);
				movespeed1 = 0f;
				m_MaxSpeed =0f; 
				m_JumpForce = 0f;
				StartCoroutine(DelaySomething2());
			}
			if (col.gameObject.tag=="zom"  && isgrounded == true && lives == 1)
			{
				movespeed1 = 0f;
				m_MaxSpeed =0f; 
				m_JumpForce =0f;
				amin.SetInteger("pstate",6);
				StartCoroutine(DelaySomething3());
				
			}
			
			if (col.gameObject.tag=="zom" && isgrounded == false){
				amin.SetInteger("pstate",0);
				StartCoroutine(DelaySomething4());
				
			}
			
		}
		
		private void OnTriggerEnter2D(Collider2D col1)
		{	
			
			
			
			if(col1.gameObject.tag =="threelife"|| col1.gameObject.tag == "red"||col1.gameObject.tag == "blue"
				||col1.gameObject.tag == "orange"||col1.gameObject.tag =="bbb"||col1.gameObject.tag == "rr"
				||col1.gameObject.tag == "oo"){
				// Unlike the collision path, this one persists the lowered totallives at once.
				if(fristtime)
				{totallives = totallives - 1;
					PlayerPrefs.SetInt("totallives",totallives);
					
				}
				fristtime =false;
				stopit =0;
				movespeed1 = 0f;
				m_JumpForce =0f;
				amin.SetInteger("pstate",6);
				StartCoroutine(DelaySomething3());
				
				
			}
			
			
			
			
			if (col1.gameObject.tag=="c1") {
				
				
				
				if(bc1==true){
					mysoure.PlayOneShot(mycheckpoint); 
					
					StartCoroutine(DelaySomething8());
				}
				
				// Saving needs lives above 0; it stores the current star count and checkpointvalue
				// 1, so the next Start respawns at mypos1 with that count.
				if (lives>0){
					
					counterc1 = mystarcounter;
					checkpointvalue = 1;
					
					PlayerPrefs.SetInt ("counterc1", counterc1);
					PlayerPrefs.SetInt ("checkpointvalue", checkpointvalue);
					
					Destroy (mycheckpoint1);
					
					amin.SetInteger("pstate",0);
					
					StartCoroutine (DelaySomething5 ());
				}
				
			}
			
			if (col1.gameObject.tag=="c2") {
				
				
				
				if(bc2==true){
					mysoure.PlayOneShot(mycheckpoint); 
					StartCoroutine (DelaySomething9 ());
				}
				
				if (lives>0){
					
					counterc2 = mystarcounter;
					checkpointvalue = 2;
					PlayerPrefs.SetInt ("counterc2", counterc2);
					PlayerPrefs.SetInt ("checkpointvalue", checkpointvalue);
					
					Destroy (mycheckpoint2);
					
					amin.SetInteger("pstate",0);
					
					StartCoroutine (DelaySomething6 ());
				}
				
			}
			
			
			if (col1.gameObject.tag =="w1")
			{
				amin.SetInteger("pstate",4);		
			}
			if (col1.gameObject.tag =="w2")
			{
				amin.SetInteger("pstate",5);		
			}
			
			
			
		}
		
    }
}

/*
 * Controls a rolling player that keeps its own life count, starting at 3 each scene load, and
 * publishes it to "life1" and its grounded state to "isground" every frame. Move applies ground,
 * air and jump forces, with one extra jump granted after touching "ag". Grounded "zom" hits knock
 * the player left or right, cost a life and zero its speeds for 0.6 s, while airborne hits, or
 * hits after "ag", bounce it up. Fatal hits lower the persisted "totallives" once, guarded by
 * fristtime, and load the scene named in same after 2 s. Checkpoints use the same PlayerPrefs keys
 * as PlatformerCharacter2D.
 */
using UnityEngine;

namespace UnityStandardAssets.Copy._2D
{
	/// <summary>
	/// RequireComponent makes Unity add an AudioSource, so the GetComponent call in Start finds
	/// one.
	/// </summary>
	[RequireComponent(typeof (AudioSource))]
    public class PlatformerCharacter2D1 : MonoBehaviour
    {
		public GameObject my1,my2,my3,cemra;
		private bool fristtime;
		private GameObject cc1;
		private GameObject cc2;
		public Transform mypos1;
		public Transform mypos2;
		private int checkpointvalue;
		private int counterc1;
		private int counterc2;
		public GameObject mycheckpoint1;
		public GameObject mycheckpoint2;
		private int stopit;
		public string menu;


		private int totallives;
		private int lives;
		private int zombicounter;
		public AudioClip starsound;
		public AudioClip impact;
		
		private AudioSource audioSource; 
		private bool candestroy;

		private int myjumpcondition;
		public Animator amin;
		public string same;

        [SerializeField] private float m_MaxSpeed = 10f;                    // The fastest the player can travel in the x axis.
        [SerializeField] private float m_JumpForce = 400f;                  // Amount of force added when the player jumps.

        
		/// <summary>
		/// Exactly one of rightforce and leftforce is true: Start sets rightforce and the "left"
		/// and "right" triggers swap them, so a grounded "zom" hit takes only one knockback branch.
		/// </summary>
		private bool rightforce;
		private bool leftforce;

		private int mystarcounter;


		private bool isgrounded;            
		private Rigidbody2D m_Rigidbody2D;
		/// <summary>
		/// Set in the Inspector; hits zero it and DelaySomething2 sets it to 130.
		/// </summary>
		public float movespeed1;
		
        private void Start()
        {
			fristtime = true;
			stopit = 1;
			lives = 3;
			totallives=PlayerPrefs.GetInt("totallives");

            audioSource = GetComponent<AudioSource>();
			amin = GetComponent<Animator> ();
			rightforce = true;
            // Setting up references.
            m_Rigidbody2D = GetComponent<Rigidbody2D>();

			// Indexing [0] needs at least one active object tagged cc1 or cc2; these are hidden
			// right away and shown only for a restored checkpoint.
			cc1 = GameObject.FindGameObjectsWithTag ("cc1") [0];
					
			cc2 = GameObject.FindGameObjectsWithTag ("cc2") [0];

			cc1.SetActive (false);
			cc2.SetActive (false);
			counterc1 = PlayerPrefs.GetInt ("counterc1");
			counterc2 = PlayerPrefs.GetInt ("counterc2");
			
			checkpointvalue = PlayerPrefs.GetInt ("checkpointvalue");
			
			// Checkpoint 1 or 2 respawns at its position with that checkpoint's star count, and 0
			// clears "star".
			if (checkpointvalue == 1) {
				Destroy (mycheckpoint1);
				cc1.SetActive (true);
				mystarcounter = counterc1;
				transform.position = mypos1.position;
			}
			if (checkpointvalue == 2) {
				Destroy (mycheckpoint2);
				cc2.SetActive (true);
				mystarcounter = counterc2;
				transform.position = mypos2.position;
				
			}
			if (checkpointvalue == 0) {
				PlayerPrefs.SetInt ("star", 0);
			}


		}

		private void Update(){


			mystarcounter = PlayerPrefs.GetInt("star");
			
			// Writing lives and the grounded flag every frame lets other scripts read them from
			// PlayerPrefs.
			PlayerPrefs.SetInt("life1",lives);


			if (isgrounded) {
				myjumpcondition = 1;
				PlayerPrefs.SetInt("isground",myjumpcondition);
			}
			
			
			if (isgrounded == false) {
				myjumpcondition = 0;
				PlayerPrefs.SetInt("isground",myjumpcondition);
			}


		}
		
        /// <summary>
        /// Airborne steering here has no delay gate. A grounded jump clears isgrounded at once, so
        /// only one jump fires until the next "g" or "dblock" contact. candestroy, set by "ag",
        /// allows one more upward push and is spent on use or cleared on landing on "g".
        /// </summary>
        public void Move(float move, bool jump)
        {

			if ( !jump && isgrounded) {
				transform.Rotate(-Vector3.forward * move *stopit* 0.09f); 
				m_Rigidbody2D.AddForce(new Vector2((move * stopit )* movespeed1, 0F));
			}
			if ( isgrounded == false ) {
				
				
					
					transform.Rotate(-Vector3.forward * stopit *move *2); 
					m_Rigidbody2D.AddForce(new Vector2((move * stopit )* m_MaxSpeed, 0F));
					transform.Rotate(-Vector3.forward * stopit *move *2); 
					
				}
				
				// If the player should jump...
			if ( jump && isgrounded) {
					m_Rigidbody2D.AddForce (new Vector2 (0F, m_JumpForce));
					isgrounded = false;
					
				}


			
			if (jump && candestroy) {
				
				m_Rigidbody2D.AddForce (new Vector2 (0F, m_JumpForce));
				candestroy = false;
				
			}

			
		}
		
		
		private void OnCollisionEnter2D(Collision2D col){

			if (col.gameObject.tag == "bomb") {
				if(fristtime)
				{totallives = totallives - 1;
				}
				fristtime =false;
				stopit = 0;
				movespeed1 = 0f;
				m_JumpForce = 0f;
				PlayerPrefs.SetInt("totallives",totallives);
				amin.SetInteger("pstate",6);
				StartCoroutine(DelaySomething3());

			}
            // Only "g" clears candestroy; landing on "dblock" keeps it.
            if(col.gameObject.tag =="g")
            {
                isgrounded = true;
				candestroy = false;
            }
			if(col.gameObject.tag =="dblock")
			{
				isgrounded = true;
			}
			if(col.gameObject.tag =="ag"){
				isgrounded = false;
				candestroy = true;
			}
			
			// When airborne or after "ag", a "zom" contact bounces the player up with a force of
			// 3200 and resets "pstate" to 1 after 0.7 s.
			if(col.gameObject.tag =="zom" )
			{
				if (candestroy || isgrounded == false ) {

					zombicounter =1;
					if(zombicounter == 1){
					m_Rigidbody2D.AddForce(new Vector2(0f,2800f+400f));
				
					audioSource.PlayOneShot(impact); 
					amin.SetInteger("pstate",0);
					StartCoroutine(DelaySomething1());
					}
				}
			}


			// Grounded hit: knock back, lose a life, and zero the speeds until DelaySomething2
			// restores them. The lives check follows in the same call, so with lives at 1 the
			// knock drops it to 0 and the fatal branch runs immediately.
			if (col.gameObject.tag=="zom" && isgrounded == true  && leftforce ==true)
			{
				if(lives>0){
					m_Rigidbody2D.AddForce(new Vector3(-2700f,2300f,0f));
					lives = lives -1;
					amin.SetInteger("pstate",2);
					movespeed1 = 0f;
					m_MaxSpeed =0f; 
					m_JumpForce = 0f;
				
					
					
					StartCoroutine(DelaySomething2());
				}
				if(lives<=0){
					stopit =0;
					movespeed1 = 0f;
					m_JumpForce = 0f;
					if(fristtime)
					{totallives = totallives - 1;
					}
					fristtime =false;
					PlayerPrefs.SetInt("totallives",totallives);
					amin.SetInteger("pstate",6);
					StartCoroutine(DelaySomething3());
					
					
				}
				
			}
			
			
			if (col.gameObject.tag=="zom"  && isgrounded == true && rightforce ==true)
			{
				if(lives>0){
					m_Rigidbody2D.AddForce(new Vector3(2700f,2300f,0f));
					lives = lives -1;
					
					amin.SetInteger("pstate",2);
					movespeed1 = 0f;
					m_MaxSpeed =0f; 
					m_JumpForce = 0f;
					
					
					
					StartCoroutine(DelaySomething2());
				}
				if(lives<=0){
					stopit =0;
					movespeed1 = 0f;
					m_JumpForce = 0f;
					if(fristtime)
					{totallives = totallives - 1;
					}
					fristtime =false;
					PlayerPrefs.SetInt("totallives",totallives);
					amin.SetInteger("pstate",6);
					StartCoroutine(DelaySomething3());
					
					
				}
				
			}
			
			
			
			if(col.gameObject.tag =="threelife"){
				if(fristtime)
				{totallives = totallives - 1;
				}
				fristtime =false;
				stopit =0;
				movespeed1 = 0f;
				m_JumpForce =0f;
				PlayerPrefs.SetInt("totallives",totallives);
				amin.SetInteger("pstate",6);
				StartCoroutine(DelaySomething3());
				
			}
				
		}
		private void OnTriggerEnter2D(Collider2D col1){
			
			
			if(col1.gameObject.tag =="threelife"){
				if(fristtime)
				{totallives = totallives - 1;
				}
				fristtime =false;
				stopit =0;
				movespeed1 = 0f;
				m_JumpForce =0f;
				PlayerPrefs.SetInt("totallives",totallives);
				amin.SetInteger("pstate",6);
				StartCoroutine(DelaySomething3());
				
			}




			// Destroys my1 on any entry, but saves the checkpoint only while lives is above 0; the
			// saved star count returns the player here at mypos1 on the next load.
			if (col1.gameObject.tag=="c1") {
							
								Destroy (my1);
				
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
							
								Destroy (my2);
				
								if (lives>0){
									
									
									counterc2 = mystarcounter;
									checkpointvalue = 2;
				
									PlayerPrefs.SetInt ("counterc2", counterc2);
									PlayerPrefs.SetInt ("checkpointvalue", checkpointvalue);
				
									Destroy (mycheckpoint2);
				
									amin.SetInteger("pstate",0);
				
									StartCoroutine (DelaySomething5 ());
								}
			
							}
			
			
			
			
			
			// Entering an "ag" trigger has the same effect as the collision: airborne, with one
			// extra jump.
			if(col1.gameObject.tag =="ag"){
				isgrounded = false;
				candestroy = true;
				
			}	
			
			
				
			
			
			if (col1.gameObject.tag=="star") {			
				
				audioSource.PlayOneShot(starsound); 
				StartCoroutine (DelaySomething4 ());
			}
			
			
			
			if(col1.gameObject.tag == "left"){
				leftforce = true;
				rightforce = false;
				
			}
			if(col1.gameObject.tag == "right"){
				
				rightforce = true;
				leftforce = false;
				
			}
			
			
			
			
			if(col1.gameObject.tag =="w1")
			{
				amin.SetInteger("pstate",4);		
			}
			if(col1.gameObject.tag =="w2")
			{
				amin.SetInteger("pstate",5);		
			}

		}
		public  System.Collections.IEnumerator DelaySomething1()  {
			
			
			yield return new WaitForSeconds (0.7f);
			amin.SetInteger("pstate",1);
			zombicounter = 0;

			
		}

		/// <summary>
		/// Restores 80 and 3000, not the field initializers of 10 and 400, so after a knockback the
		/// player moves and jumps with these values.
		/// </summary>
		public System.Collections.IEnumerator DelaySomething2(){
			
			yield return new WaitForSeconds (0.6f);
			// A ball that died meanwhile (stopit 0) stays down.
			if (stopit == 1) {
				amin.SetInteger("pstate",3);
				movespeed1 = 130f;
				m_MaxSpeed = 80f;
				m_JumpForce = 3000f;
			}
		}	


		/// <summary>
		/// Camera follow stops at once; after 2 s the scene named in same is loaded.
		/// </summary>
		public  System.Collections.IEnumerator DelaySomething3()  {
			cemra.GetComponent<CameraFollow>().enabled = false;
			yield return new WaitForSeconds (2f);
			amin.SetInteger("pstate",5);
			stopit = 0;
			Application.LoadLevel(same);
			
		}


		public  System.Collections.IEnumerator DelaySomething4()  {
			
			yield return new WaitForSeconds (0.65f);
			
			
		}

		public  System.Collections.IEnumerator DelaySomething5()  {
			
			yield return new WaitForSeconds (1f);
			amin.SetInteger("pstate",1);
		}

    }
}

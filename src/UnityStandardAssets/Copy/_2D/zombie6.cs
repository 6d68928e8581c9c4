/*
 * Drives a rolling enemy on a 2D platform. FixedUpdate pushes and spins its body toward the side
 * picked by the last "l" or "r" trigger marker, scaled by tscale so that a paused game adds no
 * force. Entering a "center" trigger halts it and starts DelaySomething2, a self-restarting loop
 * that hops and spawns clones of t1 and t2. Contact with the "p" player either counts a stomp,
 * adding a star and removing orgzom, or knocks a grounded player back and costs a life. Stars and
 * lives are kept in the PlayerPrefs keys "star" and "life1", which the other enemy scripts also
 * read.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
namespace UnityStandardAssets.Copy._2D
{
    public class zombie6 : MonoBehaviour
    {
        PlatformerCharacter2D mycontroller;

        /// <summary>
        /// These objects are cloned at this enemy's position in each loop cycle. After the first
        /// spawn each field holds the latest clone, and that clone is what the next cycle copies.
        /// </summary>
        public GameObject t2;
        public GameObject t1;

        private AudioSource mysoure;
        public AudioClip myclip;

        /// <summary>
        /// ftime limits the spawn to once per DelaySomething2 cycle. The loop sets it back to true
        /// before restarting.
        /// </summary>
        public bool ftime;
        public bool stime;
        private Transform playertrans;
        private Transform zombietrans;
        private Transform myt;
        private GameObject roket1;
        private GameObject roket2;
        /// <summary>
        /// rot is 0 until DelaySomething2 first sets it to 1, so before that the body is pushed
        /// without spinning.
        /// </summary>
        private int rot;

        private PolygonCollider2D myCollider;

        GameObject player;
        private Rigidbody2D playerbody;

        /// <summary>
        /// The "l" and "r" markers arm this flag. An accepted "center" entry clears it, and so does
        /// every DelaySomething2 cycle.
        /// </summary>
        private bool centerdectection;
        private bool mu = true;

        private Animator amin;
        private Rigidbody2D mybody;

        private bool mn;
        public float moveforce;

        public GameObject orgzom;
        /// <summary>
        /// tscale starts at 0, so nothing is pushed until a FixedUpdate sees timeScale exactly 1.
        /// Any other timeScale, or a negative life1, keeps the last value.
        /// </summary>
        int tscale;

        // Use this for initialization
        void Start()
        {
            mysoure = GetComponent<AudioSource>();
            mu = true;
            amin = GetComponent<Animator>();
            mybody = GetComponent<Rigidbody2D>();
            myCollider = GetComponent<PolygonCollider2D>();
            centerdectection = true;

            myt = GetComponent<Transform>();

           
            ftime = true;
            stime = true;
            zombietrans = GetComponent<Transform>();

            
            

            // The player references are set when this coroutine's 0.5 s wait ends, or by a contact
            // before then.
            StartCoroutine(DelaySomething3());

        }

        void FixedUpdate()
        {

            if (Time.timeScale == 0 && PlayerPrefs.GetInt("life1") >= 0)
            {
                tscale = 0;
            }

            if (Time.timeScale == 1 && PlayerPrefs.GetInt("life1") >= 0)
            {
                tscale = 1;
            }

            if (mu == true && moveforce > 0)
            {
                // For example, with moveforce 20 and tscale 1 the body gets a force of 20 to the
                // right each physics step, and it turns 0.9 degrees times rot.
                mybody.AddForce(Vector2.right * moveforce * tscale);
                transform.Rotate(-Vector3.forward * 0.9f * tscale * rot);
            }

            if (mn == true && moveforce > 0)
            {
                mybody.AddForce(Vector2.left * moveforce * tscale);
                // -Vector3.back equals Vector3.forward, so rolling left spins the opposite way
                // from rolling right.
                transform.Rotate(-Vector3.back * 0.9f * tscale * rot);
            }
        }

        void OnTriggerEnter2D(Collider2D col1)
        {


            if (col1.gameObject.tag == "l")
            {
                mu = true;
                mn = false;
                centerdectection = true;

            }


            if (col1.gameObject.tag == "r")
            {
                mn = true;
                mu = false;
                centerdectection = true;

            }



            if (col1.gameObject.tag == "center")
            {
                // centerdectection stops a second "center" entry from starting another cycle. The
                // "l" and "r" markers re-arm it.
                if (centerdectection == true)
                {
                    centerdectection = false;
                    mn = false;
                    mu = false;

                    // With moveforce at zero, neither push in FixedUpdate runs until
                    // DelaySomething2 restores it to 20.
                    moveforce = 0;
                    rot = 0;



                    StartCoroutine(DelaySomething2());
                }



            }



        }
        void OnCollisionEnter2D(Collision2D col)
        {
            // A touch before DelaySomething3 has looked the player up takes it from the contact.
            if (col.gameObject.tag == "p")
            {
                player = col.gameObject;
                playerbody = player.GetComponent<Rigidbody2D>();
                playertrans = player.GetComponent<Transform>();
                mycontroller = player.GetComponent<PlatformerCharacter2D>();
            }

            // A touch from an airborne player is a stomp. The player bounces up 2500, gains a
            // star, and DelaySomething1 removes this enemy.
            if (col.gameObject.tag == "p" && !mycontroller.isgrounded)
            {

                mu = false;
                mn = false;
                playerbody.AddForce(new Vector2(0, 2500));

                PlayerPrefs.SetInt("star", PlayerPrefs.GetInt("star") + 1);

                amin.SetInteger("zstate", 1);

                mysoure.PlayOneShot(myclip);
                StartCoroutine(DelaySomething1());
            }



            if (col.gameObject.tag == "p" && mycontroller.isgrounded)
            {

                // A grounded player is knocked 2700 away from this enemy and 2300 up, and life1
                // drops by one. Equal x positions match neither branch and cost nothing.
                if (zombietrans.position.x > playertrans.position.x)
                {
                    playerbody.AddForce(new Vector2(-2700, 2300));


                    PlayerPrefs.SetInt("life1", PlayerPrefs.GetInt("life1") - 1);

                }
            }



            if (col.gameObject.tag == "p" && mycontroller.isgrounded)
            {


                if (zombietrans.position.x < playertrans.position.x)
                {

                    PlayerPrefs.SetInt("life1", PlayerPrefs.GetInt("life1") - 1);
                    playerbody.AddForce(new Vector2(2700, 2300));


                }
            }

        }
        public IEnumerator DelaySomething1()
        {

            yield return new WaitForSeconds(0.5f);
            // Flipping an enabled collider turns it off, so the player no longer bumps the stomped
            // body during the half second before orgzom is destroyed.
            myCollider.enabled = !myCollider.enabled;
            yield return new WaitForSeconds(0.5f);
            Destroy(orgzom);
        }
        public IEnumerator DelaySomething2()
        {
            yield return new WaitForSeconds(1.5f);
            // The hop has effect only when tscale is 1. At 0 the upward force is zero.
            mybody.AddForce(Vector2.up * 400 * tscale);
            yield return new WaitForSeconds(1f);
            
            if (ftime == true)
            {
                t2= Instantiate(t2);
                t1= Instantiate(t1);
                t1.transform.position = myt.position;
                t2.transform.position = myt.position;

                ftime = false;
            }


            yield return new WaitForSeconds(0.01f);
            // After each cycle, center entries stay ignored until an "l" or "r" marker re-arms
            // detection. moveforce and rot come back, but mu and mn stay false, so there is no
            // sideways push until such a marker is hit.
            centerdectection = false;
            moveforce = 20f;
            rot = 1;
            ftime = true;
            stime = true;

            yield return new WaitForSeconds(0.01f);
            // The coroutine restarts itself, so a cycle of about 2.52 s (1.5 + 1 + 0.01 + 0.01)
            // repeats for this object's lifetime, spawning a pair each time.
            StartCoroutine(DelaySomething2());
         }

        public IEnumerator DelaySomething3()
        {

            yield return new WaitForSeconds(0.5f);
            // At least one object tagged "p" must exist at this point, or indexing the empty array
            // throws.
            player = GameObject.FindGameObjectsWithTag("p")[0];
            playerbody = player.GetComponent<Rigidbody2D>();
            playertrans = player.GetComponent<Transform>();
            mycontroller = player.GetComponent<PlatformerCharacter2D>();

        }

    }
}

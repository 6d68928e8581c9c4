/*
 * Runs a rolling enemy whose stomps advance the shared "mylagcounter". FixedUpdate reloads
 * PlayerPrefs values, sets tscale from the time scale, and pushes and spins the body toward the
 * side chosen by the last "l" or "r" trigger. The player is found by tag 0.1 s after Start, or
 * taken from the first contact if that comes sooner. An airborne player's contact is a stomp: a
 * bounce, one star, one counter step, a sound, then removal of orgzom half a second later. A
 * grounded player is knocked away from the enemy and loses a life.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.Copy._2D
{
    public class zombiscriptforboss4 : MonoBehaviour
    {
        private GameObject zvoice;

        private AudioSource mysoure;
        public AudioClip myclip;

        /// <summary>
        /// This field mirrors PlayerPrefs "mylagcounter" and is refreshed each physics step. Stomps
        /// write the pref directly, not this field.
        /// </summary>
        public int mylagcounter;

        public GameObject chainobject;

        private Transform playertrans;
        private Transform zombietrans;
        PlatformerCharacter2D mycontroller;
        /// <summary>
        /// The value set here is replaced by the DelaySomething2 lookup and again on every player
        /// contact.
        /// </summary>
        public Rigidbody2D playerbody;

        private int leftforce;
        private int rightforce;
        private int star;
        private int lives;
        private Animator amin;

        private PolygonCollider2D myCollider;
        private Rigidbody2D mybody;

        private bool mn;
        private bool mu = true;

        public float moveforce;
        private int myjumpc;

        public GameObject orgzom;
        GameObject player;
        int tscale;





        // Use this for initialization
        void Start()
        {
            mysoure = GetComponent<AudioSource>();
            lives = PlayerPrefs.GetInt("life1");
            mu = true;
            amin = GetComponent<Animator>();

            mybody = GetComponent<Rigidbody2D>();

            myCollider = GetComponent<PolygonCollider2D>();

            zombietrans = GetComponent<Transform>();

          

            StartCoroutine(DelaySomething2());
        }

        void FixedUpdate()
        {
            mylagcounter = PlayerPrefs.GetInt("mylagcounter");
            leftforce = PlayerPrefs.GetInt("leftforce");
            rightforce = PlayerPrefs.GetInt("rightforce");
            star = PlayerPrefs.GetInt("star");
            lives = PlayerPrefs.GetInt("life1");
            myjumpc = PlayerPrefs.GetInt("isground");

            // A timeScale other than 0 or 1, or a life1 below 0, leaves tscale at its last value.
            if (Time.timeScale == 0 && lives >= 0)
            {
                tscale = 0;
            }

            if (Time.timeScale == 1 && lives >= 0)
            {
                tscale = 1;
            }

            if (mu == true)
            {
                mybody.AddForce(Vector2.right * moveforce * tscale);
                // The body turns 0.9 degrees per physics step while a direction flag is set, even
                // when moveforce is 0.
                transform.Rotate(-Vector3.forward * 0.9f * tscale);
            }

            if (mn == true)
            {
                mybody.AddForce(Vector2.left * moveforce * tscale);
                // -Vector3.back points the same way as Vector3.forward, so leftward motion spins
                // opposite to rightward motion.
                transform.Rotate(-Vector3.back * 0.9f * tscale);
            }
      
        }


        void OnTriggerEnter2D(Collider2D col1)
        {


            if (col1.gameObject.tag == "l")
            {
                mu = true;
                mn = false;

            }


            if (col1.gameObject.tag == "r")
            {
                mn = true;
                mu = false;

            }

        }



        void OnCollisionEnter2D(Collision2D col)
        {
            // A touch before DelaySomething2 has looked the player up takes it from the contact.
            if (col.gameObject.tag == "p")
            {
                player = col.gameObject;
                mycontroller = player.GetComponent<PlatformerCharacter2D>();
                playerbody = player.GetComponent<Rigidbody2D>();
                playertrans = player.GetComponent<Transform>();
            }
            
            // isgrounded false means the player came down onto this enemy. Clearing both direction
            // flags stops the pushes.
            if (col.gameObject.tag == "p" && !mycontroller.isgrounded)
            {

                mu = false;
                mn = false;
                playerbody.AddForce(new Vector2(0, 3550));

                PlayerPrefs.SetInt("star", PlayerPrefs.GetInt("star") + 1);

                amin.SetInteger("zstate", 1);

                // The counter is bumped at the moment of contact, before the half-second removal
                // delay.
                PlayerPrefs.SetInt("mylagcounter", PlayerPrefs.GetInt("mylagcounter") + 1);
                mysoure.PlayOneShot(myclip);
                StartCoroutine(DelaySomething1());
            }


            if (col.gameObject.tag == "p" && mycontroller.isgrounded)
            {

                // The push points away from this enemy. A player on its left gets (-2700, 2300)
                // and one on its right gets (2700, 2300). The same x gets no push and costs no
                // life.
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
            // The collider is flipped at once, before the wait, so an enabled collider goes off
            // for the body's last half second.
            myCollider.enabled = !myCollider.enabled;
         
            yield return new WaitForSeconds(0.5f);
            Destroy(zvoice);
            Destroy(orgzom);
         
        }

        public IEnumerator DelaySomething2()
        {

            yield return new WaitForSeconds(0.1f);
            // FindGameObjectWithTag returns a single "p" object, or null when none exists, in
            // which case the next line throws.
            player = GameObject.FindGameObjectWithTag("p");
            mycontroller = player.GetComponent<PlatformerCharacter2D>();

            playerbody = player.GetComponent<Rigidbody2D>();
            playertrans = player.GetComponent<Transform>();
        }





    }
}

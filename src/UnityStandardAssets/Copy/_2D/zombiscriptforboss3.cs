/*
 * Runs a rolling enemy tied to a boss3 object. Each physics step it reloads shared counters from
 * PlayerPrefs, then pushes and spins itself toward the direction set by the last "l" or "r"
 * trigger. A "p" contact while PlayerPrefs "isground" is 0 counts as a stomp: it bounces the
 * player and adds a star, and after mydealy seconds it sets myboss3.stopit, bumps "mylagcounter"
 * and destroys orgzom. A contact while "isground" is 1 costs a life, and the "leftforce" or
 * "rightforce" flag chooses the knockback side.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.Copy._2D
{
    public class zombiscriptforboss3 : MonoBehaviour
    {
        private AudioSource mysoure;
        public AudioClip myclip;
        /// <summary>
        /// mydealy is the number of seconds DelaySomething1 waits between the stomp sound and the
        /// boss update and removal.
        /// </summary>
        public float mydealy = 1f;
        public int mylagcounter;
        public boss3 myboss3;
        /// <summary>
        /// playerbody is assigned in the Inspector and never looked up here, so it has to be set
        /// before any player contact.
        /// </summary>
        public Rigidbody2D playerbody;

        private int leftforce;
        private int rightforce;
        private int star;
        private int lives;
        private Animator amin;
        private Rigidbody2D mybody;

        private bool mn;
        private bool mu = true;
        public float moveforce;
        private int myjumpc;

        public GameObject orgzom;

        int tscale;

        // Use this for initialization
        void Start()
        {
            mysoure = GetComponent<AudioSource>();
            lives= PlayerPrefs.GetInt("life1");
            mu = true;
            amin = GetComponent<Animator>();
            mybody = GetComponent<Rigidbody2D>();

        }

        void FixedUpdate()
        {
            // These values are reloaded every step, so collision handling sees them as of the last
            // physics step.
            mylagcounter = PlayerPrefs.GetInt("mylagcounter");
            leftforce = PlayerPrefs.GetInt("leftforce");
            rightforce = PlayerPrefs.GetInt("rightforce");
            star = PlayerPrefs.GetInt("star");
            lives= PlayerPrefs.GetInt("life1");
            myjumpc= PlayerPrefs.GetInt("isground");
            // tscale stays 0 until timeScale is exactly 1 with life1 at 0 or more. Any other
            // combination keeps the previous value.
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


                // The body spins 0.9 degrees per step whenever mu or mn is set, even when
                // moveforce is 0.
                transform.Rotate(-Vector3.forward * 0.9f * tscale);
            }

            if (mn == true)
            {
                mybody.AddForce(Vector2.left * moveforce * tscale);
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

            if (col.gameObject.tag == "p" && myjumpc == 0)
            {

                mu = false;
                mn = false;
                playerbody.AddForce(new Vector2(0, 3550));
                star = star + 1;

                PlayerPrefs.SetInt("star", star);

                amin.SetInteger("zstate", 1);
                StartCoroutine(DelaySomething1());
            }



            // The knockback side comes from the PlayerPrefs flags rather than from positions, and
            // the two flag checks run independently.
            if (col.gameObject.tag == "p" && myjumpc == 1 && leftforce == 1)
            {
                lives = lives - 1;

                playerbody.AddForce(new Vector2(-2700, 2300));

                PlayerPrefs.SetInt("life1", lives);
                
            }


            if (col.gameObject.tag == "p" && myjumpc == 1 && rightforce == 1)
            {
                lives = lives - 1;

                PlayerPrefs.SetInt("life1", lives);

                playerbody.AddForce(new Vector2(2700, 2300));

              
            }
        }


        public IEnumerator DelaySomething1()
        {
            mysoure.PlayOneShot(myclip);
            yield return new WaitForSeconds(mydealy);
            // stopit is set to 1 before the counter step. The counter is the value loaded at the
            // last physics step plus one, and it is written back to PlayerPrefs.
            myboss3.stopit = 1;
            mylagcounter = mylagcounter + 1;
            PlayerPrefs.SetInt("mylagcounter",mylagcounter);
            Destroy(orgzom );
        }
        
    }
}

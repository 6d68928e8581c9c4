/*
 * Runs an enemy that rolls between "l" and "r" trigger markers with a push of moveforce × tscale ×
 * customforce. It can only be defeated once the PlayerPrefs "mylagcounter" or "bombcounter1"
 * reaches 6. A stomp, meaning a "p" contact while "isground" is 0, adds a star and plays the "bl1"
 * animation. Two seconds later it sets "mylagcounter" to 7 and destroys t1, t2, t3 and orgzom.
 * Start resets "bombcounter1" to 0, so each load begins with no bomb progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class zomhead : MonoBehaviour
{
    public GameObject t1;
    public GameObject t2;
    public GameObject t3;

    public int mylagcounter;
    public int mystoprotation;
    /// <summary>
    /// customforce multiplies every push. A stomp zeroes it, which keeps the body still even after
    /// moveforce is restored.
    /// </summary>
    public float customforce;

    public int bombcounter1;

    public int star;
    public int lives;

    public int tscale;

    public Animator amin;
    private Rigidbody2D mybody;

    public bool mn;
    public bool mu = true;
    public float moveforce = 0.001f;
    public int myjumpc;

    public GameObject orgzom;
    // The head is stomped once; a second touch before its removal counts nothing.
    private bool fristtime = true;

    // Use this for initialization
    void Start()
    {

        lives = PlayerPrefs.GetInt("life1");
        amin = GetComponent<Animator>();
        mybody = GetComponent<Rigidbody2D>();
        PlayerPrefs.SetInt("bombcounter1",0);

        mu = true;
    }

    void FixedUpdate()
    {
        bombcounter1 = PlayerPrefs.GetInt("bombcounter1");
        mylagcounter = PlayerPrefs.GetInt("mylagcounter");

        star = PlayerPrefs.GetInt("star");
        lives = PlayerPrefs.GetInt("life1");
        myjumpc = PlayerPrefs.GetInt("isground");

        if (mylagcounter >= 4)
        {
            moveforce = 30;
        }

        // moveforce is recomputed every step from life1: 35 while lives remain, and 0 with no spin
        // once they reach 0. A moveforce set anywhere else lasts only until the next step.
        if (lives <= 0)
        {
            moveforce = 0;
            mystoprotation = 0;
        }
        if (lives > 0)
        {
            moveforce = 35;
        }

        // Here any nonzero timeScale counts as running, unlike the exact-1 test in the other enemy
        // scripts.
        if (Time.timeScale == 0)
        {
            tscale = 0;
        }
        else
        {
            tscale = 1;
        }




        if (mu == true)
        {
            // For example, with life1 at 3, tscale 1 and customforce 1, the push is 35 per step.
            // mystoprotation scales the 0.9-degree spin, and the code here only ever sets it to 0.
            mybody.AddForce(Vector2.right * moveforce * tscale * customforce);
            transform.Rotate(-Vector3.forward * 0.9f * tscale * mystoprotation);
        }

        if (mn == true)
        {
            mybody.AddForce(Vector2.left * moveforce * tscale * customforce);
            transform.Rotate(-Vector3.back * 0.9f * tscale * mystoprotation);
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {


        if (col.gameObject.tag == "l")
        {
            mu = true;
            mn = false;

        }


        if (col.gameObject.tag == "r")
        {
            mn = true;
            mu = false;

        }

    }



    void OnCollisionEnter2D(Collision2D col)
    {



            if (col.gameObject.tag == "p" && myjumpc == 0)
            {
                // Stomps are ignored until either counter reaches 6. A counter at 5 does nothing,
                // while 6 triggers the defeat.
                if (fristtime && (mylagcounter >= 6 || bombcounter1>=6))
                {
                    fristtime = false;

                    // moveforce comes back from life1 on the next step, so it is customforce 0
                    // that actually stops the pushes.
                    moveforce = 0;
                    mystoprotation = 0;
                    customforce = 0;


                    star = star + 1;

                    PlayerPrefs.SetInt("star", star);

                    StartCoroutine(DelaySomething1());
                }

            }
        
    }

    public IEnumerator DelaySomething1()
    {
        amin.SetInteger("bl1", 1);
        yield return new WaitForSeconds(2);
        
        // Setting 7 keeps the counter above the threshold of 6 tested in OnCollisionEnter2D.
        PlayerPrefs.SetInt("mylagcounter", 7);

        Destroy(t1);
        Destroy(t2);
        Destroy(t3);

        Destroy(orgzom);
    }

    
}

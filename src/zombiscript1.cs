/*
 * Runs a rolling zombie that reads the player's PlatformerCharacter2D.isgrounded and both x
 * positions directly instead of shared flags. It pushes with a constant moveforce every physics
 * step, with no time-scale factor. An airborne touch is a stomp: it stops the body, bounces the
 * player, adds a star, sets zstate, plays mydes and starts DelaySomething1. That coroutine toggles
 * the collider after 0.5 s and destroys orgzom after another 0.5 s. A grounded touch costs one
 * life and pushes the player away from the zombie.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Copy._2D;

public class zombiscript1 : MonoBehaviour
{
    private Transform playertrans;
    private Transform zombietrans;
    private AudioSource mysoure;
    public AudioClip mydes;

    PlatformerCharacter2D mycontroller;
    private PolygonCollider2D myCollider;

    private GameObject player;
    private Rigidbody2D playerbody;
    private Animator amin;
    private Rigidbody2D mybody;
    private bool mu = true;
    private bool mn;
    public float moveforce;
    public GameObject orgzom;


    void Start()
    {
        mysoure = GetComponent<AudioSource>();
        mu = true;

        //获取动画身上组件和刚体组件
        amin = GetComponent<Animator>();
        mybody = GetComponent<Rigidbody2D>();
        myCollider = GetComponent<PolygonCollider2D>();
        zombietrans = GetComponent<Transform>();
        // mycontroller, playerbody and playertrans are set one second after Start; a contact before
        // then brings them.
        StartCoroutine(DelaySomething2());
    }
    void FixedUpdate()
    {
        if (mu)
        {
            mybody.AddForce(Vector2.right * moveforce);
            transform.Rotate(-Vector3.forward * 0.9f);
        }

        if (mn)
        {
            mybody.AddForce(Vector2.left * moveforce);
            transform.Rotate(-Vector3.back * 0.9f);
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

        // Here airborne is judged by the player's own controller at the moment of contact, not by
        // a PlayerPrefs flag.
        if (col.gameObject.tag == "p" && mycontroller.isgrounded == false)
        {
            mu = false;
            mn = false;
            playerbody.AddForce(new Vector2(0, 3550));
            // The star count is read and written straight in PlayerPrefs, so it includes changes
            // that other scripts made earlier in the frame.
            PlayerPrefs.SetInt("star", PlayerPrefs.GetInt("star") + 1);
            amin.SetInteger("zstate", 1);
            mysoure.PlayOneShot(mydes);
            StartCoroutine(DelaySomething1());
        }

        if (col.gameObject.tag == "p" && mycontroller.isgrounded == true)
        {
            // The side is decided by x position: a zombie to the right pushes the player left.
            // Equal x matches neither branch, so no life is lost.
            if (zombietrans.position.x > playertrans.position.x)
            {
                playerbody.AddForce(new Vector2(-2700, 2300));
                PlayerPrefs.SetInt("life1", PlayerPrefs.GetInt("life1") - 1);
            }
        }

        if (col.gameObject.tag == "p" && mycontroller.isgrounded == true)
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
        // Toggling flips the current state. From the usual enabled state this turns contacts off
        // for the final half second before orgzom is destroyed.
        myCollider.enabled = !myCollider.enabled;
        yield return new WaitForSeconds(0.5f);
        Destroy(orgzom);
    }

    public IEnumerator DelaySomething2()
    {
        yield return new WaitForSeconds(1);
        // Replaces any player data that an earlier contact stored with the first object tagged p.
        player = GameObject.FindGameObjectWithTag("p");
        mycontroller = player.GetComponent<PlatformerCharacter2D>();
        playerbody = player.GetComponent<Rigidbody2D>();
        playertrans = player.GetComponent<Transform>();
    }
}

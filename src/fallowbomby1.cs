/*
 * Runs a rolling enemy that patrols between l and r trigger markers and handles player contact
 * through PlayerPrefs values. FixedUpdate reloads lives, stars, the ground flag and the hit-side
 * flags, then applies moveforce and a spin in the current direction. When the ground flag is 0, a
 * touch stomps the enemy: it adds a star, and after 0.7 s it sets isfallow to 1 on its
 * fallowplayer1 and destroys orgzom. When the flag is 1, a touch costs a life with a knockback.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Copy._2D;

public class fallowbomby1 : MonoBehaviour {

    private GameObject player;
    private GameObject zvoice;
    /// <summary>
    /// Gets isfallow = 1 once this enemy has been stomped.
    /// </summary>
    public fallowplayer1 myfallow;


    
    private Rigidbody2D playerbody;
    private int leftforce;
    private int rightforce;
    private int star;
    private int lives;
    private Animator amin;
    private Rigidbody2D mybody;
    private bool mu = true;
    private bool mn;
    public float moveforce;
    private int myjumpc;
    public GameObject orgzom;
    /// <summary>
    /// Default 0 means no movement until a step sees timeScale 1 with lives at 0 or above. A
    /// negative life count keeps the last value.
    /// </summary>
    private int tscale;

    // Use this for initialization
    void Start()
    {
        
        lives = PlayerPrefs.GetInt("life1");
        mu = true;
        amin = GetComponent<Animator>();
        mybody = GetComponent<Rigidbody2D>();
        // playerbody is found two seconds after Start; a contact before then brings it.
        StartCoroutine(DelaySomething123());
    }
    void FixedUpdate()
    {
        leftforce = PlayerPrefs.GetInt("leftforce");
        rightforce = PlayerPrefs.GetInt("rightforce");
        star = PlayerPrefs.GetInt("star");
        lives = PlayerPrefs.GetInt("life1");
        myjumpc = PlayerPrefs.GetInt("isground");
        if (Time.timeScale == 0 && lives >= 0)
        {
            tscale = 0;
        }
        if (Time.timeScale == 1 && lives >= 0)
        {
            tscale = 1;
        }

        if (mu)
        {
            mybody.AddForce(Vector2.right * moveforce * tscale);
            // Negating forward and back gives opposite spins of 0.9 degrees per step for the two
            // directions.
            transform.Rotate(-Vector3.forward * 0.9f * tscale);
        }
        if (mn)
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
        // A touch before DelaySomething123 has looked the player up takes it from the contact.
        if (col.gameObject.tag == "p")
        {
            playerbody = col.gameObject.GetComponent<Rigidbody2D>();
        }
        if (col.gameObject.tag == "p" && myjumpc == 0)
        {
            // Both direction flags are cleared, so the enemy stops pushing and spinning for the
            // rest of its life.
            mu = false;
            mn = false;
            playerbody.AddForce(new Vector2(0, 3550));
            // Adds to the star value read in the last FixedUpdate and stores it back in
            // PlayerPrefs.
            star = star + 1;
            PlayerPrefs.SetInt("star", star);
            amin.SetInteger("nstate", 1);
            StartCoroutine(DelaySomething1());
        }
        // Ground flag 1 means a side hit. Only a value of 1 in leftforce or rightforce picks a
        // push; both at 1 take two lives.
        if (col.gameObject.tag == "p" && myjumpc == 1)
        {
            if (leftforce == 1)
            {
                lives = lives - 1;
                playerbody.AddForce(new Vector2(-2700, 2300));
                PlayerPrefs.SetInt("life1", lives);
            }
        }
        if (col.gameObject.tag == "p" && myjumpc == 1)
        {
            if (rightforce == 1)
            {
                lives = lives - 1;
                PlayerPrefs.SetInt("life1", lives);
                playerbody.AddForce(new Vector2(2700, 2300));
            }
        }
    }

    public IEnumerator DelaySomething1()
    {
        // The sound object is created from Resources on each stomp and destroyed together with the
        // enemy.
        zvoice = Instantiate(Resources.Load("zvoice")) as GameObject;
        yield return new WaitForSeconds(0.7f);
        myfallow.isfallow = 1;
        
        Destroy(zvoice);
        Destroy(orgzom);
    }
    public IEnumerator DelaySomething123()
    {
        yield return new WaitForSeconds(2);
        // Overwrites playerbody with the first object tagged p, even if a contact set it earlier.
        player = GameObject.FindGameObjectWithTag("p");
        playerbody = player.GetComponent<Rigidbody2D>();
    }
}

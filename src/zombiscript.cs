/*
 * Runs a rolling zombie that patrols between l and r trigger markers and resolves player contact
 * through shared PlayerPrefs values. FixedUpdate refreshes lives, stars, the ground flag and the
 * hit-side flags each step, then pushes and spins the body. A stomp (ground flag 0) bounces the
 * player, adds a star and sets the death state. DelaySomething2 then spawns a sound, destroys
 * bjoin after 0.3 s and chains DelaySomething1, which removes the sound and orgzom 0.5 s later. A
 * grounded touch costs a life with a knockback chosen by leftforce or rightforce.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Copy._2D;
using UnityEngine.UI;

public class zombiscript : MonoBehaviour
{
    private GameObject zvoice;
    /// <summary>
    /// Destroyed 0.3 s after a stomp, half a second before the zombie itself.
    /// </summary>
    public GameObject bjoin;


    private GameObject player;//主角
    private Rigidbody2D playerbody;



    private int leftforce;//主角从哪里撞到
    private int rightforce;
    private int star;
    private int lives;//生命值
    private Animator amin;//自己身上动画当前状态
    private Rigidbody2D mybody;
    private bool mu = true;
    private bool mn;
    public float moveforce;
    private int myjumpc;//主角是否在地上

    public GameObject orgzom;//僵尸自己
    /// <summary>
    /// Starts at 0 and changes only when timeScale is exactly 0 or 1 with lives at 0 or above.
    /// </summary>
    private int tscale;

    void Start()
    {        
        lives = PlayerPrefs.GetInt("life1");
        mu = true;
        //获取动画身上组件和刚体组件            
        amin = GetComponent<Animator>();
        mybody = GetComponent<Rigidbody2D>();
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
            mybody.AddForce(Vector2.right * moveforce*tscale );
            // The spin does not use moveforce, so after a stomp sets moveforce to 0 the body keeps
            // turning while mu or mn holds.
            transform.Rotate(-Vector3.forward * 0.9f * tscale);
        }
        if (mn)
        {
            mybody.AddForce(Vector2.left * moveforce * tscale);
            transform.Rotate(-Vector3.back * 0.9f * tscale);
        }
    }
    void OnTriggerEnter2D(Collider2D col1)//走动左右判断
    {
        if (col1.gameObject.tag == "l")
        {
            mu = true;//向右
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
        if (col.gameObject.tag == "p" && myjumpc == 0)//进入动画姿态
        {
            // Only the push stops here; the direction flags stay set.
            moveforce = 0;
            playerbody.AddForce(new Vector2(0, 3500));          
            star = star + 1;            
            PlayerPrefs.SetInt("star", star);//将小怪死亡与否的状态传给角色的status脚本
            amin.SetInteger("state", 1);//开始播放僵尸死亡动画
            StartCoroutine(DelaySomething2());
        }
        // Ground flag 1 means a side hit, and leftforce or rightforce, each read in the last
        // FixedUpdate, picks the push. Both at 1 cost two lives.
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
        yield return new WaitForSeconds(0.5f);
        Destroy(zvoice);
        Destroy(orgzom);        
    }

    public IEnumerator DelaySomething2()
    {
        zvoice = Instantiate(Resources.Load("zvoice")) as GameObject;//没有声音自己new出来一个
        yield return new WaitForSeconds(0.3f);
        Destroy(bjoin);
        // Stomp to removal takes 0.3 s plus 0.5 s, so 0.8 s in all.
        StartCoroutine(DelaySomething1());//执行DelaySomething1函数
    }

    public IEnumerator DelaySomething123()
    {
        yield return new WaitForSeconds(1);
        player = GameObject.FindGameObjectWithTag("p");
        // Replaces playerbody with the first object tagged p, one second after Start.
        playerbody = player.GetComponent<Rigidbody2D>();
    }
}

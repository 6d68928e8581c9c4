/*
 * Kills a zombie when the player touches it, by trigger or by collision, or when it touches an
 * object tagged dblock while myvalue is 1. Each case sets the bstate animator value and starts
 * DelaySomething1, which plays myclip at most once and destroys the object 0.6 s later.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Copy._2D;

public class zombiscript2 : MonoBehaviour {
    private Animator amin;
    private AudioSource mysoure;
    public AudioClip myclip;
    
    public int myvalue = 0;
    /// <summary>
    /// Limits myclip to one play: OnCollisionStay2D can start a new coroutine on every physics step
    /// while the zombie touches a dblock.
    /// </summary>
    public bool fristtime;

    void Start () {
        amin = GetComponent<Animator>();//获取动画身上的脚本
        mysoure = GetComponent<AudioSource>();//获取声音身上的脚本
    }
    
    void OnTriggerEnter2D(Collider2D col1)//撞到
    {
        if (col1.gameObject.tag == "p")
        {
            amin.SetInteger("bstate", 1);//播放僵尸死亡动画，1为死亡
            StartCoroutine(DelaySomething1());
        }
    }

    void OnCollisionEnter2D(Collision2D col)//接触
    {
        if (col.gameObject.tag == "p")
        {
            amin.SetInteger("bstate", 1);
            StartCoroutine(DelaySomething1());
        }

        if (col.gameObject.tag == "dblock" && myvalue == 1)
        {
            amin.SetInteger("bstate", 1);
            StartCoroutine(DelaySomething1());
        }
    }

    void OnCollisionStay2D(Collision2D col)
    {
        if (col.gameObject.tag == "dblock" && myvalue == 1)
        {
            amin.SetInteger("bstate", 1);
            StartCoroutine(DelaySomething1());
        }
    }

    public IEnumerator DelaySomething1()
    {
        if (fristtime == false)
        {
            mysoure.PlayOneShot(myclip);
            fristtime = true;
        }
        yield return new WaitForSeconds(0.6f);
        // Each started coroutine reaches this Destroy; the first one removes the object.
        Destroy(this.gameObject);
    }
}

/*
 * Runs a rolling boss that the player must stomp several times. Its stage progress lives in the
 * PlayerPrefs key mylagcounter rather than in a field. Each FixedUpdate re-reads that counter and
 * publishes stopit. When the counter sits on an odd stage value while stopit is 1, it flags one
 * forzomlag with destroyit, shows one icicle, hides one placeholder and freezes the boss by
 * setting stopit to 0. OnCollisionEnter2D turns an airborne player's touch into a stomp that
 * raises the counter, and a grounded touch or a touch on a frozen boss into lost life and
 * knockback. A count of twelve or more starts DelaySomething1, which removes the level.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.Copy._2D;
using UnityEngine.UI;
namespace UnityStandardAssets.Copy._2D
{
    public class boss3 : MonoBehaviour
    {
        public GameObject player;//游戏主角
        private Transform playertrans;
        private Transform zombietrans;//僵尸坐标
        /// <summary>
        /// Destroyed together with t1, t2 and orgzom one second after the end sequence starts.
        /// </summary>
        public GameObject mylevel;//boss关卡
        /// <summary>
        /// Receives rgoff = 1 while stopit is 1 and rgoff = 0 while it is 0, rewritten every
        /// physics step.
        /// </summary>
        public forboss1 forboss2script;
        public GameObject t1;//终点
        public GameObject t2;//终点2

        //赋值到每个木头的ID号
        public forzomlag lag1;//木头
        public forzomlag lag2;
        public forzomlag lag3;
        public forzomlag lag4;
        public forzomlag lag5;
        public forzomlag lag6;

        public int mybool = 1;
        /// <summary>
        /// Hidden in reverse order: f6 at count 1, f5 at 3, down to f1 at 11.
        /// </summary>
        public GameObject f1;//木头放第几个
        public GameObject f2;
        public GameObject f3;
        public GameObject f4;
        public GameObject f5;
        public GameObject f6;

        /// <summary>
        /// Start hides all six; fz1 is shown at count 1, fz2 at 3, up to fz6 at 11.
        /// </summary>
        public GameObject fz1;//冰凌
        public GameObject fz2;
        public GameObject fz3;
        public GameObject fz4;
        public GameObject fz5;
        public GameObject fz6;
        /// <summary>
        /// A per-step copy of mylagcounter. The stomp handler adds one to this copy and writes it
        /// back, so it relies on the value read in the last FixedUpdate.
        /// </summary>
        public int zhcounter;//木头次数
        /// <summary>
        /// 1 lets the boss push, roll and be stomped. 0 zeroes moveforce and rotation and turns
        /// every player touch into a side hit. Within this class only Start sets it back to 1.
        /// </summary>
        public int stopit = 1;//用于控制boss的状态，是否生成冰锥和木头 gamemanagerbabtn1 boss1 



        public Rigidbody2D playerbody;//主角
        private int leftforce;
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
        /// Starts at 0 and changes only when Time.timeScale is exactly 0 or 1 with lives at 0 or
        /// above. Nothing moves until such a step sees timeScale 1, and a negative life count keeps
        /// the last value.
        /// </summary>
        private int tscale;

        PlatformerCharacter2D mycontroller;//主角代码

        // Use this for initialization
        void Start()
        {
            // Resets the stage counter so each run of the scene starts at count 0.
            PlayerPrefs.SetInt("mylagcounter", 0);
            fz1.SetActive(false);
            fz2.SetActive(false);
            fz3.SetActive(false);
            fz4.SetActive(false);
            fz5.SetActive(false);
            fz6.SetActive(false);

            mybool = 1;
            lives = PlayerPrefs.GetInt("life1");
  
            mu = true;
            //获取动画身上组件和刚体组件            
            amin = GetComponent<Animator>();
            mybody = GetComponent<Rigidbody2D>();
            stopit = 1;
            zombietrans = GetComponent<Transform>();
            // The player is looked up one second later; a collision before then brings it.
            StartCoroutine(DelaySomething33());
        }
        void FixedUpdate()
        {
            // Published every step so that other scripts can read the boss state from the stopit
            // key.
            PlayerPrefs.SetInt("stopit", stopit);
            zhcounter = PlayerPrefs.GetInt("mylagcounter");

            if (stopit == 1)
            {
                forboss2script.rgoff = 1;
                moveforce = 30;
            }

            if (stopit == 0)
            {
                moveforce = 0;
                forboss2script.rgoff = 0;
            }

            // Once stopit is 0 the later checks fail, so only the first matching stage fires.
            // Example: a stomp raises the count from 0 to 1, and the next step flags lag1, shows
            // fz1 and freezes the boss. Stomps need stopit at 1, so the count cannot move on
            // through stomps until stopit returns to 1.
            if (zhcounter == 1 && stopit == 1)
            {

                lag1.destroyit = 1;
                fz1.SetActive(true);
                stopit = 0;
            }

            if (zhcounter == 3 && stopit == 1)
            {
           
                lag2.destroyit = 1;
                fz2.SetActive(true);
                stopit = 0;
            }

            if (zhcounter == 5 && stopit == 1)
            {
                lag3.destroyit = 1;
                fz3.SetActive(true);
                stopit = 0;
            }

            if (zhcounter == 7 && stopit == 1)
            {
        
                lag4.destroyit = 1;
                fz4.SetActive(true);
                stopit = 0;
            }

            if (zhcounter == 9 && stopit == 1)
            {

                lag5.destroyit = 1;
                fz5.SetActive(true);
                stopit = 0;
            }

            if (zhcounter == 11 && stopit == 1)
            {
             
                lag6.destroyit = 1;
                fz6.SetActive(true);
                stopit = 0;
            }

            // Unlike the stage checks these ignore stopit, so the placeholder is hidden again on
            // every step that the count sits on the stage value.
            if (zhcounter == 1)
            {
                f6.SetActive(false);
            }

            if (zhcounter == 3)
            {
                f5.SetActive(false);
            }

            if (zhcounter == 5)
            {
                f4.SetActive(false);
            }

            if (zhcounter == 7)
            {
                f3.SetActive(false);
            }

            if (zhcounter == 9)
            {
                f2.SetActive(false);
            }

            if (zhcounter == 11)
            {
                f1.SetActive(false);
            }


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

            // Rotation is also scaled by stopit, so a frozen boss stops turning while its push is
            // already zero through moveforce.
            if (mu)
            {
                mybody.AddForce(Vector2.right * moveforce * tscale);
                transform.Rotate(-Vector3.forward * 0.9f * tscale * stopit);
            }
            if (mn)
            {
                mybody.AddForce(Vector2.left * moveforce * tscale);
                transform.Rotate(-Vector3.back * 0.9f * tscale * stopit);
            }
        }
        void OnTriggerEnter2D(Collider2D col1)//走动左右判断
        {
            // A trigger tagged l sends the boss right and one tagged r sends it left. Each clears
            // the other flag, so at most one direction applies.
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
            // A touch before DelaySomething33 has looked the player up takes it from the contact.
            if (col.gameObject.tag == "p")
            {
                player = col.gameObject;
                mycontroller = player.GetComponent<PlatformerCharacter2D>();
                playerbody = player.GetComponent<Rigidbody2D>();
                playertrans = player.GetComponent<Transform>();
            }
            //当主角直接跳到僵尸的上面，主角反弹上去，而不是僵尸不见了。
            if (col.gameObject.tag == "p" && mycontroller.isgrounded == false&&stopit==1)
            {                   
                // Stomp branch. It requires an airborne player and an active boss, which keeps it
                // apart from the side-hit branches below. stopit stays 1 until DelaySomething2
                // clears it 0.5 s later, unless the next FixedUpdate freezes the boss sooner on a
                // stage count.
                playerbody.AddForce(new Vector2(0, 4500));                
                zhcounter =zhcounter+1;               
                PlayerPrefs.SetInt("mylagcounter", zhcounter);
                StartCoroutine(DelaySomething2());
                // Example: a count of 11 raised to 12 here starts the end sequence, as does any
                // later stomp at 12 or more.
                if (zhcounter >= 12)
                {
                    StartCoroutine(DelaySomething1());
                }
            }


                

            // Side hit: a grounded player, or any touch on a frozen boss, costs a life. The push
            // direction comes from the leftforce and rightforce PlayerPrefs flags read in the last
            // FixedUpdate, not from positions. If both flags are 1, both branches run.
            if (col.gameObject.tag == "p")
                if ((mycontroller.isgrounded == true|| stopit==0))
                {
                    if (leftforce == 1)
                    {
                        lives = lives - 1;
                        playerbody.AddForce(new Vector2(-3000, 2600));
                        PlayerPrefs.SetInt("life1", lives);
                        StartCoroutine(DelaySomething3());
                    }
                }
            if (col.gameObject.tag == "p")
                if (mycontroller.isgrounded == true || stopit == 0)
                {
                    if (rightforce == 1)
                    {
                        lives = lives - 1;
                        PlayerPrefs.SetInt("life1", lives);
                        playerbody.AddForce(new Vector2(3000, 2600));
                        StartCoroutine(DelaySomething3());
                    }
                }
        }

        public IEnumerator DelaySomething1()//结束boss关，删除木头和冰凌
        {
            // The animator value is set before the wait, so the animation plays during the second
            // before the objects are destroyed.
            amin.SetInteger("bl1", 1);
            yield return new WaitForSeconds(1);
            Destroy(t1);
            Destroy(t2);
            PlayerPrefs.SetInt("level36score", 15); //完成boss关，修改status脚本记录，设置为完成
            Destroy(mylevel);
            Destroy(orgzom);
        }

        public IEnumerator DelaySomething2()
        {
            yield return new WaitForSeconds(0.5f);
            // Freezes the boss half a second after any stomp, even when the new count is not a
            // stage value.
            stopit = 0;
        }

        public IEnumerator DelaySomething3()
        {
            yield return new WaitForSeconds(0.5f);
        }

        public IEnumerator DelaySomething33()
        {
            yield return new WaitForSeconds(1);
            // Takes the first object tagged p and replaces any player that an earlier collision
            // stored.
            player = GameObject.FindGameObjectWithTag("p");
            mycontroller = player.GetComponent<PlatformerCharacter2D>();
            playerbody = player.GetComponent<Rigidbody2D>();
            playertrans = player.GetComponent<Transform>();
        }
    }
}

/*
 * Turns off the main camera's CameraFollow when the player enters this trigger. The camera is the
 * first object tagged MainCamera.
 */
using UnityEngine;
using UnityStandardAssets.Copy._2D;

public class disablefallow : MonoBehaviour {

    private GameObject maincamera;
 
	void Start () {
        maincamera = GameObject.FindGameObjectsWithTag("MainCamera")[0];
    }

    void OnTriggerEnter2D(Collider2D col) //挪动摄像机不跟踪玩家
    {
        if (col.gameObject.tag == "p")
        {
            maincamera.GetComponent<CameraFollow>().enabled = false;
        }
    }

}

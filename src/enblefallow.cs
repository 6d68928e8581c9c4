/*
 * Turns the main camera's CameraFollow back on when the player enters this trigger. The camera is
 * looked up by tag in Start.
 */
using UnityEngine;
using UnityStandardAssets.Copy._2D;

public class enblefallow : MonoBehaviour {
    private GameObject maincamera;

    void Start()
    {
        maincamera = GameObject.FindGameObjectsWithTag("MainCamera")[0];
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "p")
        {
            maincamera.GetComponent<CameraFollow>().enabled = true;
        }
    }

}

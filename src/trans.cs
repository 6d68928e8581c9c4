/*
 * Slides toward s1 each physics step; a player entering sets "leftforce" 1 and "rightforce" 0, so
 * the bosses knock the player left.
 */
using UnityEngine;

public class trans : MonoBehaviour {

	public Transform s1;
	public float step;
	void Start () {
	
	}
	

	void FixedUpdate () {


		transform.position = Vector3.MoveTowards (transform.position , s1.position , step);
	}



	void OnTriggerEnter2D(Collider2D col1)
	{
		
		if(col1.gameObject.tag == "p")
		{

		
		
			PlayerPrefs.SetInt("leftforce",1);
			PlayerPrefs.SetInt("rightforce",0);

		}
		
		
		
	}
}

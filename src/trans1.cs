/*
 * Mirrors trans: it slides toward s1, and a player entering sets "rightforce" 1 and "leftforce" 0,
 * so boss knockbacks go right.
 */
using UnityEngine;

public class trans1 : MonoBehaviour {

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
			
			
			PlayerPrefs.SetInt("rightforce",1);
			PlayerPrefs.SetInt("leftforce",0);
			
		}
		
		
		
	}
}

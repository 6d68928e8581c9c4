/*
 * Destroys the assigned block when a collider tagged "red" enters the trigger.
 */
using UnityEngine;

public class reddestroy : MonoBehaviour {

	public GameObject block;


	void Start () {
	
	}

	void FixedUpdate()
	{
	}
	void OnTriggerEnter2D(Collider2D col1)
	{
		if(col1.gameObject.tag == "red")
		{
			
			Destroy(block);
			
		}
		
	}
}

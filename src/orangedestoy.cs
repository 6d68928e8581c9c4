/*
 * Destroys the assigned block once a collider tagged "orange" enters this trigger.
 */
using UnityEngine;

public class orangedestoy : MonoBehaviour {

	public GameObject block;

	void Start () {
	
	}


	void OnTriggerEnter2D(Collider2D col1)
	{
		if(col1.gameObject.tag == "orange")
		{

			Destroy(block);

		}

	}
}

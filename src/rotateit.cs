/*
 * Spins 2 degrees per physics step, clockwise after an "l" trigger and counterclockwise after an
 * "r" trigger; value 0 leaves it still.
 */
using UnityEngine;

public class rotateit : MonoBehaviour {

	public int value ;

	void Start () {
	
	}
	

	void FixedUpdate () 
	{
		if(value == 1)
		{
			transform.Rotate (-Vector3.forward * 2);

		}



		if(value == 2)
		{
			transform.Rotate ( Vector3.forward * 2);
		}
	

	}

	void OnTriggerEnter2D(Collider2D col)
	{

		if (col.gameObject.tag == "l") 
		{

			value=1;
		}

		if (col.gameObject.tag == "r") 
		{

			value=2;
		}

	}
}

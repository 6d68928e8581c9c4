/*
 * Stops this object's particle emission 0.8 s after it starts, then destroys the object.
 */
using UnityEngine;
using System.Collections;

public class spcontroller : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		StartCoroutine (DelaySomething1 ());

	}
	
	

	public IEnumerator DelaySomething1()
	{
		yield return new WaitForSeconds (0.8f);

		GetComponent<ParticleSystem>().enableEmission = false;

		Destroy (gameObject);

	}
}

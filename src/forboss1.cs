using UnityEngine;

public class forboss1 : MonoBehaviour {

	/// <summary>
	/// Written every physics step by boss1 (and boss3); only 0 and 1 change the animator.
	/// </summary>
	public int rgoff;

	public Animator amin;
	void Start ()
	{

		amin = GetComponent<Animator> ();
	
	}
	
	void FixedUpdate () {

		if (rgoff == 1) 
		{

			amin.SetInteger ("rgoff", 1);
		}

		if (rgoff == 0) 
		{
			
			amin.SetInteger ("rgoff", 0);
		}
	}
}

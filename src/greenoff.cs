using UnityEngine;
using System.Collections;

public class greenoff : MonoBehaviour {
	public boss1 boss1script;

	/// <summary>
	/// Any hit from the player starts its own timer, so several hits queue several writes.
	/// </summary>
	void OnCollisionEnter2D(Collision2D col)

	{

		if (col.gameObject.tag == "p") {
			StartCoroutine (DelaySomething1 ());
		}
	
	}
	
	public IEnumerator DelaySomething1()
	{
		// The boss sees greenoff = 1 only 0.9 seconds after the player touched this.
		yield return new WaitForSeconds (0.9f);
		boss1script.greenoff=1;
	}

}

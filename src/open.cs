using UnityEngine;

/// <summary>
/// The gate a button drives: isopen 1 moves it toward its open point s1, 2 moves it back toward
/// s2, step units per physics step.
/// </summary>
public class open : MonoBehaviour {

	public int isopen;
	public Transform s1, s2;
	public float step;

	void FixedUpdate () {

		if (isopen == 1) {
			transform.position = Vector3.MoveTowards (transform.position , s1.position , step);
		}

		if (isopen == 2) {
			transform.position = Vector3.MoveTowards (transform.position , s2.position , step);
		}
	}
}

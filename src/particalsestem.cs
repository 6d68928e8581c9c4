using UnityEngine;

/// <summary>
/// Only holds a legacy ParticleEmitter reference; Start is empty.
/// </summary>
public class particalsestem : MonoBehaviour {

	public ParticleEmitter myp;


	void Start () {
	 
	}
	

}

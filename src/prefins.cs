using UnityEngine;

public class prefins : MonoBehaviour {

	public GameObject level1;

	void Start ()
	{

		// Loads the "level1" prefab from Resources each time this starts.
		level1 = Instantiate (Resources.Load ("level1")) as GameObject;


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

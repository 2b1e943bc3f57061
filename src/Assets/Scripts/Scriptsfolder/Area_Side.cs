using UnityEngine;

public class Area_Side : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Each entry adds 2500 to the stored total and sets the side bonus flag.
		if (other.tag == "Player")
		{
			PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 2500);
			PlayerPrefs.SetInt("Is2500", 1);
		}
	}
}

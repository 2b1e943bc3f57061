using UnityEngine;

public class Area_Center : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		// Each entry adds 5000 to the stored total and sets the centre bonus flag.
		if (other.tag == "Player")
		{
			PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") + 5000);
			PlayerPrefs.SetInt("Is5000", 1);
		}
	}
}

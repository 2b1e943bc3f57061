using UnityEngine;

public class LandingAreaSys : MonoBehaviour {

	public bool isCentered;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		// The Player object must carry Character. isCentered stays true once set.
		if (other.tag == "Player") 
		{
			isCentered = true;
			other.GetComponent<Character>().HasLanded = true;
		}
	}
}

using UnityEngine;

public class Area_Side : MonoBehaviour {

	int getScore;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			getScore = PlayerPrefs.GetInt("Score");
			PlayerPrefs.SetInt("Score", getScore + 2500);
			PlayerPrefs.SetInt("Is2500", 1);
		}
	}
}

using UnityEngine;

public class Area_Center : MonoBehaviour {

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
			PlayerPrefs.SetInt("Score", getScore + 5000);
			PlayerPrefs.SetInt("Is5000", 1);
		}
	}
}

/*
 * Clears both bonus flags at start. Each frame it shows b1 or b2 only while Area_Side or
 * Area_Center has set its flag and Score is at least 25000.
 */
using UnityEngine;

public class Bonus : MonoBehaviour {

	public GameObject b1, b2;


	void Start () {

		PlayerPrefs.SetInt ("Is2500", 0);
		PlayerPrefs.SetInt ("Is5000", 0);
	}
	
	// Update is called once per frame
	void Update () {

		if (PlayerPrefs.GetInt ("Is2500") == 1 && PlayerPrefs.GetInt ("Score") >= 25000) {
			b1.SetActive(true);
		} else {
			b1.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("Is5000") == 1 && PlayerPrefs.GetInt ("Score") >= 25000) {
			b2.SetActive(true);
		} else {
			b2.SetActive(false);
		}
	}


}

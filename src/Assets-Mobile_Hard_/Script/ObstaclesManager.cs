/*
 * Picks one random number at start, then every frame activates at most one of three obstacles to
 * match it.
 */
using UnityEngine;

public class ObstaclesManager : MonoBehaviour {

	public GameObject Obs1;
	public GameObject Obs2;
	public GameObject Obs3;
	public int ran_num;

	// Use this for initialization
	void Start () {
		// The integer Range excludes 5, giving 0 to 4. Values 1 to 3 each enable one obstacle; 0
		// and 4 enable none.
		ran_num = Random.Range (0, 5);
	}
	
	// Update is called once per frame
	void Update () {
		if (ran_num == 1) {
			Obs1.SetActive (true);
		} else {
			Obs1.SetActive (false);
		}

		if (ran_num == 2) {
			Obs2.SetActive (true);
		} else {
			Obs2.SetActive (false);
		}

		if (ran_num == 3) {
			Obs3.SetActive (true);
		} else {
			Obs3.SetActive (false);
		}
	}
}

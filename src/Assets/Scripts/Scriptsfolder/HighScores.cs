/*
 * Seeds twenty default best times into PlayerPrefs the first time it starts, then rebuilds twenty
 * score labels from stored data every frame. Label n (1 to 20) shows the integer HScoren and a
 * time built from best_minn and best_secn, each floored and padded to two digits. It never writes
 * HScore keys and only reads what other code stores, so key names must match exactly.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start runs once before the first Update, so the defaults exist before any label is first built.
/// </summary>
public class HighScores : MonoBehaviour {

	/// <summary>
	/// Must hold at least twenty Text entries. Update writes HScores[0] to HScores[19] using keys
	/// numbered 1 to 20, so entry n-1 shows slot n, and a shorter array throws an index error every
	/// frame.
	/// </summary>
	public Text[] HScores;

	// Use this for initialization
	void Start () {

		// GetInt yields 0 for a missing key, so the defaults are written only when BestTimeStart
		// has never been stored. Once it is set to 1 below, later starts leave saved times alone.
		if (PlayerPrefs.GetInt ("BestTimeStart") == 0) 
		{
			// Every slot defaults to 2 minutes 30 seconds, which Update shows as 02 : 30. Minutes
			// and seconds are separate float keys, not one total.
			PlayerPrefs.SetFloat("best_min1", 2f);


			// Seconds are floored for display, so a stored 29.7 shows as 29. Nothing carries
			// seconds into minutes here, so a seconds value of 75 would print as 75.
			PlayerPrefs.SetFloat("best_sec1", 30);


			// Slots 2 to 20 repeat the same default, each keyed by its own number.
			PlayerPrefs.SetFloat("best_min2", 2f);


			PlayerPrefs.SetFloat("best_sec2", 30);


			PlayerPrefs.SetFloat("best_min3", 2f);


			PlayerPrefs.SetFloat("best_sec3", 30);


			PlayerPrefs.SetFloat("best_min4", 2f);


			PlayerPrefs.SetFloat("best_sec4", 30);


			PlayerPrefs.SetFloat("best_min5", 2f);


			PlayerPrefs.SetFloat("best_sec5", 30);


			PlayerPrefs.SetFloat("best_min6", 2f);


			PlayerPrefs.SetFloat("best_sec6", 30);


			PlayerPrefs.SetFloat("best_min7", 2f);


			PlayerPrefs.SetFloat("best_sec7", 30);


			PlayerPrefs.SetFloat("best_min8", 2f);


			PlayerPrefs.SetFloat("best_sec8", 30);


			PlayerPrefs.SetFloat("best_min9", 2f);


			PlayerPrefs.SetFloat("best_sec9", 30);


			PlayerPrefs.SetFloat("best_min10", 2f);


			PlayerPrefs.SetFloat("best_sec10", 30);


			PlayerPrefs.SetFloat("best_min11", 2f);


			PlayerPrefs.SetFloat("best_sec11", 30);


			PlayerPrefs.SetFloat("best_min12", 2f);


			PlayerPrefs.SetFloat("best_sec12", 30);


			PlayerPrefs.SetFloat("best_min13", 2f);


			PlayerPrefs.SetFloat("best_sec13", 30);


			PlayerPrefs.SetFloat("best_min14", 2f);


			PlayerPrefs.SetFloat("best_sec14", 30);


			PlayerPrefs.SetFloat("best_min15", 2f);


			PlayerPrefs.SetFloat("best_sec15", 30);


			PlayerPrefs.SetFloat("best_min16", 2f);


			PlayerPrefs.SetFloat("best_sec16", 30);


			PlayerPrefs.SetFloat("best_min17", 2f);


			PlayerPrefs.SetFloat("best_sec17", 30);


			PlayerPrefs.SetFloat("best_min18", 2f);


			PlayerPrefs.SetFloat("best_sec18", 30);


			PlayerPrefs.SetFloat("best_min19", 2f);


			PlayerPrefs.SetFloat("best_sec19", 30);


			PlayerPrefs.SetFloat("best_min20", 2f);


			// Slot 20 is the last, matching HScores[19], the highest index Update uses.
			PlayerPrefs.SetFloat("best_sec20", 30);

			// Written only after all forty defaults, so seeding completes in one Start call before
			// the flag marks it done. A missing HScoren key reads 0, so an unplayed slot shows
			// Best: 0 beside the default time.
			PlayerPrefs.SetInt ("BestTimeStart", 1);
		}

	}
	
	// Update is called once per frame
	void Update () {


		//HScore1//
		HScores [0].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore1") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min1")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec1")).ToString ("00");
		//HScore2//
		HScores [1].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore2") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min2")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec2")).ToString ("00");
		//HScore3//
		HScores [2].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore3") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min3")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec3")).ToString ("00");
		//HScore4//
		HScores [3].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore4") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min4")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec4")).ToString ("00");
		//HScore5//
		HScores [4].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore5") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min5")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec5")).ToString ("00");
		//HScore6//
		HScores [5].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore6") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min6")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec6")).ToString ("00");
		//HScore7//
		HScores [6].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore7") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min7")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec7")).ToString ("00");
		//HScore8//
		HScores [7].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore8") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min8")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec8")).ToString ("00");
		//HScore9//
		HScores [8].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore9") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min9")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec9")).ToString ("00");
		//HScore10//
		HScores [9].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore10") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min10")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec10")).ToString ("00");
		//HScore11//
		HScores [10].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore11") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min11")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec11")).ToString ("00");
		//HScore12//
		HScores [11].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore12") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min12")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec12")).ToString ("00");
		//HScore13//
		HScores [12].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore13") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min13")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec13")).ToString ("00");
		//HScore14//
		HScores [13].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore14") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min14")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec14")).ToString ("00");
		//HScore15//
		HScores [14].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore15") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min15")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec15")).ToString ("00");
		//HScore16//
		HScores [15].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore16") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min16")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec16")).ToString ("00");
		//HScore17//
		HScores [16].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore17") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min17")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec17")).ToString ("00");
		//HScore18//
		HScores [17].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore18") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min18")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec18")).ToString ("00");
		//HScore19//
		HScores [18].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore19") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min19")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec19")).ToString ("00");
		//HScore20//
		HScores [19].GetComponent<Text> ().text = "Best: " + PlayerPrefs.GetInt ("HScore20") + "\nBest time: " + Mathf.Floor (PlayerPrefs.GetFloat ("best_min20")).ToString ("00") + " : " + Mathf.Floor (PlayerPrefs.GetFloat ("best_sec20")).ToString ("00");
	}
}

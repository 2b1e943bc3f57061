/*
 * Saves a run's score as the high score for the current scene, then restarts that scene with the
 * running score cleared. gameOver_OnClick calls HighScore first, while "Score" still holds the
 * run's total, then reloads the scene and sets "Score" to 0. HighScore writes to the key "HScore"
 * + scene index for scene indexes 1 to 20. It writes nothing in any other scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverButton : MonoBehaviour {

	public Text text;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The order matters: if "Score" were zeroed before HighScore ran, HighScore would compare 0
	/// against the stored best.
	/// </summary>
	public void gameOver_OnClick()
	{
		HighScore ();
		// Reloads the scene that is open now, so the same level is played again.
		Application.LoadLevel (Application.loadedLevel);
		PlayerPrefs.SetInt ("Score", 0);
	}

	/// <summary>
	/// A score equal to the stored best also passes the test; rewriting it leaves the value
	/// unchanged. For example, in scene 3 with "Score" 900 and "HScore3" 600, "HScore3" becomes
	/// 900; with "Score" 500 it stays 600. An unset "HScore" key reads as 0, so the first finished
	/// run always sets it.
	/// </summary>
	void HighScore(){

		// At most one branch can match, since each test checks a different scene index.
		if (Application.loadedLevel == 1 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore1")) {
			PlayerPrefs.SetInt ("HScore1", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 2 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore2")) {
			PlayerPrefs.SetInt ("HScore2", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 3 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore3")) {
			PlayerPrefs.SetInt ("HScore3", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 4 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore4")) {
			PlayerPrefs.SetInt ("HScore4", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 5 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore5")) {
			PlayerPrefs.SetInt ("HScore5", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 6 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore6")) {
			PlayerPrefs.SetInt ("HScore6", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 7 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore7")) {
			PlayerPrefs.SetInt ("HScore7", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 8 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore8")) {
			PlayerPrefs.SetInt ("HScore8", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 9 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore9")) {
			PlayerPrefs.SetInt ("HScore9", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 10 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore10")) {
			PlayerPrefs.SetInt ("HScore10", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 11 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore11")) {
			PlayerPrefs.SetInt ("HScore11", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 12 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore12")) {
			PlayerPrefs.SetInt ("HScore12", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 13 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore13")) {
			PlayerPrefs.SetInt ("HScore13", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 14 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore14")) {
			PlayerPrefs.SetInt ("HScore14", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 15 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore15")) {
			PlayerPrefs.SetInt ("HScore15", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 16 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore16")) {
			PlayerPrefs.SetInt ("HScore16", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 17 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore17")) {
			PlayerPrefs.SetInt ("HScore17", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 18 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore18")) {
			PlayerPrefs.SetInt ("HScore18", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 19 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore19")) {
			PlayerPrefs.SetInt ("HScore19", PlayerPrefs.GetInt ("Score"));
		}
		if (Application.loadedLevel == 20 && PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore20")) {
			PlayerPrefs.SetInt ("HScore20", PlayerPrefs.GetInt ("Score"));
		}
	}
}

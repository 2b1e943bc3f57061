/*
 * Pause toggles between frozen time with the pause screen shown and normal speed with the screen
 * hidden.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour {

	public GameObject PausedScreen;

	public bool isPaused = false;

	public GameObject Player;

	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag ("Player");
		PausedScreen.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Pause(){
		if (!isPaused) {
			Time.timeScale = 0;
			PausedScreen.SetActive (true);
			isPaused = true;
		} else {
			Time.timeScale = 1;
			PausedScreen.SetActive (false);
			isPaused = false;
		}
	}

	public void Resume(){
		Time.timeScale = 1;
		PausedScreen.SetActive (false);
		isPaused = false;
	}

	/// <summary>
	/// Restart and Quit set timeScale back to 1 first, because Time.timeScale is global and would
	/// otherwise stay 0 in the loaded scene. Restart also clears "Score".
	/// </summary>
	public void Restart(){
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
		PlayerPrefs.SetInt ("Score", 0);
	}

	public void Quit(){
		Time.timeScale = 1;
		Application.LoadLevel ("MainMenu");
	}
}

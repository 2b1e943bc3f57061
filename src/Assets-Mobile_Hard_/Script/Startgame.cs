using UnityEngine;

public class Startgame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Resets the running score before entering level select. The reset still runs because
	/// LoadLevel applies at the end of the frame.
	/// </summary>
	public void StartGame()
	{
		Application.LoadLevel ("Level Select");
		PlayerPrefs.SetInt ("Score", 0);
	}
}

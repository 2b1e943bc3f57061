using UnityEngine;

/// <summary>
/// LoadLevel by name needs MainMenu in the build's scene list.
/// </summary>
public class Back : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//This Button's Function Will Take You To The MainMenu
	public void BackB()
	{
		//MainMenu Is The Now Loaded Scene
		Application.LoadLevel ("MainMenu");
	}
}

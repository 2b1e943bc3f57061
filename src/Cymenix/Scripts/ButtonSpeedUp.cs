/*
 * Loads the scene named "Main" when Test is called.
 */
using UnityEngine;

public class ButtonSpeedUp : MonoBehaviour 
{

	void Update() {
	}

	public void Test()
	{
		Application.LoadLevel("Main");
	}

}

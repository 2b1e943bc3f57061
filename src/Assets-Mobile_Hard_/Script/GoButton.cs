using UnityEngine;

/// <summary>
/// Loads the scene whose build index is set in the inspector.
/// </summary>
public class GoButton : MonoBehaviour {

	public int a;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void button(){
		Application.LoadLevel (a);
	}
}

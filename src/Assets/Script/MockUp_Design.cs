using UnityEngine;

public class MockUp_Design : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 2 degrees per frame about local z, so the speed follows the frame rate: 120
		// degrees per second at 60 fps.
		transform.Rotate(Vector3.forward * 2f);
	}
}

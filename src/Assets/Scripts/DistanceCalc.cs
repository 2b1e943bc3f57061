using UnityEngine;

public class DistanceCalc : MonoBehaviour {

	public Transform PlayerTransform;
	public Transform target;
	public float dist;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Straight-line distance, updated every frame. Character enables the parachute once it
		// reaches 3000.
		dist = Vector3.Distance (PlayerTransform.position, target.position);

	}
}

using UnityEngine;

/// <summary>
/// Flags the player when it enters this trigger. Rings check that flag and give no score while it
/// is set.
/// </summary>
public class Obstacles : MonoBehaviour {

	public GameObject Player;

	// Use this for initialization
	void Start () {
		// Looked up once. Needs an object tagged "Player" that has a Character component.
		Player = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") {
			Player.GetComponent<Character> ().isHitObstacles = true;
		}
	}
}

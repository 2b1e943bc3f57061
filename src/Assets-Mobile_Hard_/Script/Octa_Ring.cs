/*
 * A spinning ring that adds 300 to the saved "Score" and plays the shared sound when the player
 * passes through it. It gives nothing if the player's obstacle flag is set.
 */
using UnityEngine;

public class Octa_Ring : MonoBehaviour {

	private GameObject sound;
	private GameObject Player;
	public int Score;

	private bool isHit = false;

	// Use this for initialization
	void Start () {
		Player = GameObject.FindGameObjectWithTag ("Player");
		sound = GameObject.FindGameObjectWithTag ("SoundEffect");
		Score = PlayerPrefs.GetInt ("Score");
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(Vector3.forward * 2f);
		
		// Score is refreshed from PlayerPrefs each frame until pickup. With 450 stored, the pickup
		// writes 750. Destroy takes effect only after the frame, so the lines after it still run.
		if (isHit && !Player.GetComponent<Character>().isHitObstacles) {
			sound.GetComponent<AudioSource>().Play();
			Destroy(gameObject);
			PlayerPrefs.SetInt("Score", Score + 300);
			isHit = false;
		} else {
			Score = PlayerPrefs.GetInt("Score");
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") {
			isHit = true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if (other.tag == "Player") {
			isHit = false;
		}
	}
}

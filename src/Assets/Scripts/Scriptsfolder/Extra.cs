using UnityEngine;
using UnityEngine.UI;

public class Extra : MonoBehaviour {

	// Reference the text component 
	public Text text;
	// The target number
	private int target = 25000;
	private int target_2 = 10000;

	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		// Levels 0 to 5 show 10000 and later levels 25000, matching the thresholds in
		// Character.GameOver.
		if (Application.loadedLevel <= 5) {
			gameObject.GetComponent<Text>().text = "Target: " + target_2 + "\nJump: " + Application.loadedLevel;
		} else {
			gameObject.GetComponent<Text>().text = "Target: " + target + "\nJump: " + Application.loadedLevel;				
		}
	}
}

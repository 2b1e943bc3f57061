using UnityEngine;
using UnityEngine.UI;

public class HighScore_GUI : MonoBehaviour {

	public Text text;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Reads "HScore" + current build index, the same keys GameOverButton writes. A level with
		// no record shows 0.
		this.gameObject.GetComponent<Text>().text = "High Score : " + PlayerPrefs.GetInt("HScore" + Application.loadedLevel);


	}
}

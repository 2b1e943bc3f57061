using UnityEngine;
using UnityEngine.UI;

public class TimeTraveled : MonoBehaviour {

	public GameObject Timer;

	public Text text;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Each part is floored and then padded to two digits. Example: min 1.2 and sec 5.9 give
		// "Time : 01:05".
		this.gameObject.GetComponent<Text>().text = "Time : " + Mathf.Floor(Timer.GetComponent<TimerGUI>().traveled_min).ToString("00") + ":" + Mathf.Floor(Timer.GetComponent<TimerGUI>().traveled_sec).ToString("00");
	}
}

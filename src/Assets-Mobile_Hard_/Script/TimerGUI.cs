using UnityEngine;

public class TimerGUI : MonoBehaviour {

	public float traveled_sec;
	public float traveled_min;

	// Update is called once per frame
	void Update () {
		traveled_sec += Time.deltaTime;
		if (traveled_sec >= 60) {
			traveled_min += 1;
			traveled_sec -= 60;
		}
	}
}

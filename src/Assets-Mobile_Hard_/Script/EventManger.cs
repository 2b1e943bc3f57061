/*
 * Shows one picture from a set when its button is pressed and hides all the others. Start hides
 * every image. Each ButtonN handler sets selector to N - 1 and calls EventHappened, which hides
 * the whole array and then activates images[selector]. Button1 always works. Button2 through
 * Button20 act only when the PlayerPrefs key "Button" + N holds exactly 1; any other value,
 * including an unset key, leaves the current picture showing.
 */
using UnityEngine;

public class EventManger : MonoBehaviour {
	
	/// <summary>
	/// Needs at least 20 entries, since Button20 selects index 19.
	/// </summary>
	public GameObject[] images;
	
	/// <summary>
	/// Index into images of the picture to show. The ButtonN handlers set it just before
	/// EventHappened reads it.
	/// </summary>
	private int selector = 0;
	
	// Use this for initialization
	void Start () {
		foreach(GameObject theImage in images)
			theImage.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Has no unlock check, so the first picture can always be reached.
	/// </summary>
	public void Button1(){
			selector =0;
			EventHappened();
	}
	
	public void Button2(){
		if(PlayerPrefs.GetInt("Button2") == 1){
			selector =1;
			EventHappened();
		}
	}
	
	public void Button3(){
		if(PlayerPrefs.GetInt("Button3") == 1){
			selector =2;
			EventHappened();
		}
	}

	public void Button4(){
		if(PlayerPrefs.GetInt("Button4") == 1){
			selector =3;
			EventHappened();
		}
	}

	public void Button5(){
		if(PlayerPrefs.GetInt("Button5") == 1){
			selector =4;
			EventHappened();
		}
	}

	public void Button6(){
		if(PlayerPrefs.GetInt("Button6") == 1){
			selector =5;
			EventHappened();
		}
	}

	public void Button7(){
		if(PlayerPrefs.GetInt("Button7") == 1){
			selector =6;
			EventHappened();
		}
	}

	public void Button8(){
		if(PlayerPrefs.GetInt("Button8") == 1){
			selector =7;
			EventHappened();
		}
	}

	public void Button9(){
		if(PlayerPrefs.GetInt("Button9") == 1){
			selector =8;
			EventHappened();
		}
	}
	
	public void Button10(){
		if(PlayerPrefs.GetInt("Button10") == 1){
			selector =9;
			EventHappened();
		}
	}

	public void Button11(){
		if(PlayerPrefs.GetInt("Button11") == 1){
			selector =10;
			EventHappened();
		}
	}

	public void Button12(){
		if(PlayerPrefs.GetInt("Button12") == 1){
			selector =11;
			EventHappened();
		}
	}

	public void Button13(){
		if(PlayerPrefs.GetInt("Button13") == 1){
			selector =12;
			EventHappened();
		}
	}

	public void Button14(){
		if(PlayerPrefs.GetInt("Button14") == 1){
			selector =13;
			EventHappened();
		}
	}

	public void Button15(){
		if(PlayerPrefs.GetInt("Button15") == 1){
			selector =14;
			EventHappened();
		}
	}

	public void Button16(){
		if(PlayerPrefs.GetInt("Button16") == 1){
			selector =15;
			EventHappened();
		}
	}

	public void Button17(){
		if(PlayerPrefs.GetInt("Button17") == 1){
			selector =16;
			EventHappened();
		}
	}

	public void Button18(){
		if(PlayerPrefs.GetInt("Button18") == 1){
			selector =17;
			EventHappened();
		}
	}

	public void Button19(){
		if(PlayerPrefs.GetInt("Button19") == 1){
			selector =18;
			EventHappened();
		}
	}

	public void Button20(){
		if(PlayerPrefs.GetInt("Button20") == 1){
			selector =19;
			EventHappened();
		}
	}

	
	
	/// <summary>
	/// Deactivates every image first, so exactly one stays active after the call.
	/// </summary>
	public void EventHappened(){
		foreach(GameObject theImage in images)
			theImage.SetActive (false);
		images [selector].SetActive (true);
	}
}

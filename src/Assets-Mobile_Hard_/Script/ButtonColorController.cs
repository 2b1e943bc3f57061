/*
 * Colors the level-select buttons from unlock flags stored in PlayerPrefs, and repeats the check
 * every frame so that a flag changed elsewhere shows up at once. Entry i of the buttons array
 * follows the key "Button" + (i + 1), for i from 1 to 19. Entry 0 is never recolored. A flag of 0
 * paints the button black, and GetInt also returns 0 for a missing key. Any other value paints it
 * white.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonColorController : MonoBehaviour {



	/// <summary>
	/// Assigned in the Inspector. It must hold at least 20 entries, because ColorsButton reads
	/// index 19 on every frame.
	/// </summary>
	public Button[] buttons;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// This runs each frame rather than once in Start, so the colors follow PlayerPrefs without
		// needing any notification.
		ColorsButton();
	}

	/// <summary>
	/// The same pattern repeats for every button, and the index is always the key number minus one.
	/// For example, with "Button5" set to 1, buttons[4] turns white; with it set to 0 or unset,
	/// buttons[4] turns black.
	/// </summary>
	void ColorsButton(){
		if(PlayerPrefs.GetInt("Button2") == 0){
			buttons[1].image.color = Color.black;
		} else {
			buttons[1].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button3") == 0){
			buttons[2].image.color = Color.black;
		} else {
			buttons[2].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button4") == 0){
			buttons[3].image.color = Color.black;
		} else {
			buttons[3].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button5") == 0){
			buttons[4].image.color = Color.black;
		} else {
			buttons[4].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button6") == 0){
			buttons[5].image.color = Color.black;
		} else {
			buttons[5].image.color = Color.white;
		}


		if(PlayerPrefs.GetInt("Button7") == 0){
			buttons[6].image.color = Color.black;
		} else {
			buttons[6].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button8") == 0){
			buttons[7].image.color = Color.black;
		} else {
			buttons[7].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button9") == 0){
			buttons[8].image.color = Color.black;
		} else {
			buttons[8].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button10") == 0){
			buttons[9].image.color = Color.black;
		} else {
			buttons[9].image.color = Color.white;
		}

		if(PlayerPrefs.GetInt("Button11") == 0){
			buttons[10].image.color = Color.black;
		} else {
			buttons[10].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button12") == 0){
			buttons[11].image.color = Color.black;
		} else {
			buttons[11].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button13") == 0){
			buttons[12].image.color = Color.black;
		} else {
			buttons[12].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button14") == 0){
			buttons[13].image.color = Color.black;
		} else {
			buttons[13].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button15") == 0){
			buttons[14].image.color = Color.black;
		} else {
			buttons[14].image.color = Color.white;
		}

		if(PlayerPrefs.GetInt("Button16") == 0){
			buttons[15].image.color = Color.black;
		} else {
			buttons[15].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button17") == 0){
			buttons[16].image.color = Color.black;
		} else {
			buttons[16].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button18") == 0){
			buttons[17].image.color = Color.black;
		} else {
			buttons[17].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button19") == 0){
			buttons[18].image.color = Color.black;
		} else {
			buttons[18].image.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Button20") == 0){
			buttons[19].image.color = Color.black;
		} else {
			buttons[19].image.color = Color.white;
		}

	}
}

using UnityEngine;

public class Inst : MonoBehaviour {

	public GameObject Instruction;
	// Use this for initialization
	void Start () {
		Instruction.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void HowTopPlay()
	{
		Instruction.SetActive (true);
	}
	public void Exit()
	{
		// Application.Quit has no effect in the editor, only in a built player.
		Application.Quit ();
	}
}

/*
 * Every frame, eases this object's Image colour a deltaTime-scaled step toward a fixed bright,
 * opaque target.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageFade : MonoBehaviour {

	public Image img;

	void Update () 
	{

			img = GetComponent<Image> ();
			img.color = Color.Lerp (img.color, new Color (255, 255, 255, 1.5f), Time.deltaTime * 1.5f);
	}
	
}

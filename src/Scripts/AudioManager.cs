/*
 * Empty component: its Start and Update methods contain no statements.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour 
{


	void Start () 
	{
	
	}
	
	void Update ()  
	{
	
	}
}

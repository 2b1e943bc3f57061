/*
 * Drives the falling player. ToJump sets a flag, and Jump then runs a timed gravity sequence that
 * moves the value a through 0.1, 1 and 2. Only at 2 does Controls steer the body by tilt or input
 * axes. Each FixedUpdate also toggles the jump button, unlocks the parachute button once
 * DistanceCalc reports at least 3000 units, and runs GameOver, which judges the landing after
 * LandingAreaSys sets HasLanded, using the Score that Area_Center and Area_Side add to in
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class Character : MonoBehaviour {

	/// <summary>
	/// Stays 0 until a jump. Jump sets it to 0.1, then 1, then 2, and every ending sets 3. Controls
	/// acts only at 2, while SpeedUp and SlowDown need at least 1.
	/// </summary>
	public float a;

	public GameObject dist_manager;
	public GameObject Parachut;
	public GameObject landingCenter;

	public GameObject Timer;
	public GameObject results;

	public float gravitySwitchTime = 0.5f;

	public GameObject gameOver;

	public bool OpenChute;
	public bool SpeedFall;
	public bool isOver = false;
	public bool isHitObstacles = false;

	private GameObject WindSound;

	public GameObject LevelFailed;

	public int cur_score;
	public int play_score;
	
	private bool isJump;

	public GameObject JumpButton;

	public Button ParachuteButton;

	public bool HasLanded = false;

	int ParachuteCounter;


	/// <summary>
	/// FindGameObjectWithTag returns only active objects, so the tagged jump button, failure panel,
	/// parachute button and wind sound must be active when the scene loads; the panels are hidden
	/// here afterwards.
	/// </summary>
	void Start () {
		JumpButton = GameObject.FindGameObjectWithTag("JumpButton");
		LevelFailed = GameObject.FindGameObjectWithTag ("LevelFailed");
		ParachuteButton = GameObject.FindGameObjectWithTag ("ParachuteButton").GetComponent<Button> ();
		cur_score = PlayerPrefs.GetInt ("Score");

		WindSound = GameObject.FindGameObjectWithTag ("WindSound");

		results.SetActive (false);
		gameOver.SetActive (false);

		LevelFailed.SetActive (false);

		if(Parachut != null){
			Parachut.SetActive(false);
		}
	}
	

	void FixedUpdate () 
	{
		if (isJump == false) 
		{
			JumpButton.SetActive(true);
		}

		else 
		{
			JumpButton.SetActive(false);
		}
		if (Input.GetKey (KeyCode.Menu)) {
			PlayerPrefs.SetInt("Score", 1);
		}
		// Looked up every step, so GameOver sees the landing centre as soon as a Center-tagged
		// object exists; while none exists landingCenter is null and GameOver does nothing.
		landingCenter = GameObject.FindGameObjectWithTag ("Center");

		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		GameOver ();
		// Started every step, but Jump acts only when isJump is set and a is 0. It sets a to 0.1
		// at once, so the sequence runs a single time.
		StartCoroutine (Jump());
		Controls ();
		chutebutton ();

		if (isHitObstacles) 
		{
			animation.CrossFade("GameOver");
			animation.CrossFade("GameOverFinal");
			StartCoroutine(GameOverUICooldown());
		}
	}
	private void Controls ()
	{
		// Speed is 7 units per second. Tilt x beyond ±0.2 steers sideways; z above -0.5 moves
		// back, z below -0.7 moves forward, and nothing happens between those values. The blocks
		// overlap: with x = 0.3 and z = -0.3, the first and third blocks each move right and back.
		if (a == 2f) 
		{
			if (Input.acceleration.x > 0.2 || Input.GetAxis("Horizontal") > 0.2) 
			{
				transform.Translate(Vector3.right * 7 * Time.deltaTime);
				if(OpenChute == false && SpeedFall == false)
				{
					animation.CrossFade("Right");
				}
				if (Input.acceleration.z > -0.5f) 
				{
					transform.Translate(Vector3.forward * -7 * Time.deltaTime);
				} 
				else if (Input.acceleration.z < -0.7f) 
				{
					transform.Translate(Vector3.forward * 7 * Time.deltaTime);
				}
			}
			if (Input.acceleration.x < -0.2 || Input.GetAxis("Horizontal") < -0.2) 
			{
				transform.Translate(Vector3.right * -7 * Time.deltaTime);
				if(OpenChute == false && SpeedFall == false)
				{
					animation.CrossFade("Left");
				}

				if (Input.acceleration.z > -0.5f) 
				{
					transform.Translate(Vector3.forward * -7 * Time.deltaTime);
				} 
				else if (Input.acceleration.z < -0.7f) 
				{
					transform.Translate(Vector3.forward * 7 * Time.deltaTime);
				}
			}
			if (Input.acceleration.z > -0.5f || Input.GetAxis("Vertical") < -0.2) 
			{
				transform.Translate(Vector3.forward * -7 * Time.deltaTime);
				if (Input.acceleration.x > 0.2) 
				{
					transform.Translate(Vector3.right * 7 * Time.deltaTime);
				} 
				else if (Input.acceleration.x < -0.2) 
				{
					transform.Translate(Vector3.right * -7 * Time.deltaTime);
				}
			}
			if (Input.acceleration.z < -0.7f || Input.GetAxis("Vertical") > 0.2) 
			{
				transform.Translate(Vector3.forward * 7 * Time.deltaTime);
				if (Input.acceleration.x > 0.2) 
				{
					transform.Translate(Vector3.right * 7 * Time.deltaTime);
					if(OpenChute == false && SpeedFall == false)
					{
						animation.CrossFade("Right");
					}
				} 
				else if (Input.acceleration.x < -0.2)
				{
					transform.Translate(Vector3.right * -7 * Time.deltaTime);
					if(OpenChute == false && SpeedFall == false)
					{
						animation.CrossFade("Left");
					}
				}
			}

			else 
			{
				// This else belongs only to the forward check above, so Falling is requested
				// whenever that check fails, after any Right or Left request made earlier in this
				// call.
				if(OpenChute == false && SpeedFall == false)
				{
					animation.CrossFade("Falling");
				}
			}
		}
	}


	public void ToJump()
	{
		isJump = true;
	}

	public void chutebutton()
	{
		if (dist_manager.GetComponent<DistanceCalc> ().dist >= 3000f && ParachuteCounter == 0) 
		{
			ParachuteButton.interactable = true;
			ParachuteButton.GetComponentInChildren<Text>().color = Color.white;
			ParachuteCounter++;
		}
	}
	/// <summary>
	/// Drag 0.4 is above SlowDown's 0.35 and SpeedUp's 0. OpenChute then blocks SpeedUp, SlowDown
	/// and the steering animations, and lets GameOver score the landing.
	/// </summary>
	public void ActivateChute()
	{
		Parachut.SetActive (true);
		this.rigidbody.drag = 0.4f;
		animation.Stop("Falling");
		animation.CrossFade ("Parachute");
		OpenChute = true;
		ParachuteButton.gameObject.SetActive (false);
	}

	public IEnumerator Jump ()
	{
		if(isJump == true && a == 0f)
		{
			a = 0.1f;
			animation.CrossFade("Jump");
			animation["Jump"].speed = 2;
			yield return new WaitForSeconds (0.1f);
			// Physics.gravity is global, so for gravitySwitchTime (0.5 s by default) every
			// rigidbody is pushed up and forward before normal downward gravity returns.
			Physics.gravity = new Vector3(0, 10.8f, 10.8f);
			yield return new WaitForSeconds(gravitySwitchTime);
			a = 1;
			animation.CrossFade("Falling");
			Physics.gravity = new Vector3(0, -9.8f, 0);
			yield return new WaitForSeconds (3);
			a = 2;
		}
	}

	public void SpeedUp()
	{

		if (!OpenChute && a >= 1) 
		{
			WindSound.GetComponent<AudioSource>().Play();
			animation.CrossFade ("SpeedFall");
			StartCoroutine (Delay ());
			animation.CrossFade ("SpeedFalling");
			rigidbody.drag = 0;
			SpeedFall = true;
		}
	}

	public void SlowDown()
	{
		if (!OpenChute && a >= 1) 
		{
			WindSound.GetComponent<AudioSource>().Stop();
			animation.CrossFade ("Falling");
			rigidbody.drag = 0.35f;
			SpeedFall = false;
		}
	}

	IEnumerator Delay()
	{
		yield return new WaitForSeconds (0.5f);
	}

	void IsHitCenter()
	{
		if (landingCenter != null) 
		{
			if (landingCenter.GetComponent<LandingAreaSys>().isCentered == true)
			{
				results.SetActive(true);
				Timer.SetActive(false);
				isOver = true;
			}
		}
	}
	void GameOver()
	{ 
		if (landingCenter != null) 
		{
			if(HasLanded == true)
			{
				if(OpenChute)
				{
					// A Score of exactly 25000 takes this first branch, so reaching the target
					// passes. With the chute open, nothing happens unless the centre was hit and
					// no obstacle was hit. Example: on level 7 a Score of 20000 fails, while on
					// level 3 it passes the 10000 target.
					if(Application.loadedLevel >=6 && PlayerPrefs.GetInt("Score") >= 25000 && landingCenter.GetComponent<LandingAreaSys>().isCentered == true && isHitObstacles == false)
					{
						results.SetActive(true);
						isOver = true;
						Timer.SetActive(false);
						a = 3;
					}
					else if(Application.loadedLevel >=6 && PlayerPrefs.GetInt("Score") <= 25000 && landingCenter.GetComponent<LandingAreaSys>().isCentered == true && isHitObstacles == false)

					{
						LevelFailed.SetActive(true);
						Timer.SetActive(false);
						isOver = true;
						a = 3;
					}

					if(Application.loadedLevel <=5 && PlayerPrefs.GetInt("Score") >= 10000 && landingCenter.GetComponent<LandingAreaSys>().isCentered == true && isHitObstacles == false)
					{
						results.SetActive(true);
						isOver = true;
						Timer.SetActive(false);
						a = 3;
					}
					else if(Application.loadedLevel <=5 && PlayerPrefs.GetInt("Score") <= 10000 && landingCenter.GetComponent<LandingAreaSys>().isCentered == true && isHitObstacles == false) 
						
					{
						LevelFailed.SetActive(true);
						Timer.SetActive(false);
						isOver = true;
						a = 3;
					}
				}
				else if(!OpenChute)
				{
					animation.CrossFade ("Falling");	
					ParachuteButton.gameObject.SetActive(false);
					LevelFailed.SetActive(true);
					results.SetActive(false);
					Timer.SetActive(false);
					isOver = true;
					a = 3;
				}
			}
		}
	}

	/// <summary>
	/// Endings reached this way show the gameOver panel only after a two-second wait.
	/// </summary>
	IEnumerator GameOverUICooldown()
	{
		Timer.SetActive(false);
		a = 3;
		yield return new WaitForSeconds(2);
		gameOver.SetActive (true);
		
	}
}

/*
 * Advances the player to the next scene after a level and first records that level's results in
 * PlayerPrefs. nextLevel either shows a Unity Ads rewarded video and hands the work to
 * LoadNextLevel through the ad's result callback, or, when no video is ready, asks AdmobAd for an
 * interstitial and calls LoadNextLevel at once. LoadNextLevel runs HighScore and BestTime, both of
 * which branch on Application.loadedLevel for the level just played. It then loads the next build
 * index and zeroes the stored running score. All results are stored under PlayerPrefs keys made by
 * appending the level's build index, such as HScore3, best_min3 and best_sec3 for index 3.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Start and Update are empty, so the component does nothing until nextLevel is invoked.
/// </summary>
public class ButtonLoadLevels : MonoBehaviour {
	/// <summary>
	/// Supplies the run's traveled_min and traveled_sec through its TimerGUI component. BestTime
	/// fetches that component whenever the loaded build index is 1 through 20, so for those levels
	/// this must be assigned and must carry a TimerGUI.
	/// </summary>
	public GameObject TimerFind;
	// Use this for initialization
	void Start () 
	{
		
	}
		
	// Update is called once per frame
	void Update () 
	{
		
	}

	/// <summary>
	/// Public entry point that ends the current level. Both branches end in LoadNextLevel, so
	/// results are saved and the next scene is requested whether or not an ad is shown. Only the
	/// timing differs: the first branch defers the work to the ad callback, the second runs it
	/// immediately.
	/// </summary>
	public void nextLevel ()
	{
		// "rewardedVideo" is the Unity Ads placement id. The same string is passed to IsReady and
		// to Show, so changing one without the other would check one placement and show another.
		if (Advertisement.IsReady ("rewardedVideo")) {

			// The callback receives the ad's ShowResult, but LoadNextLevel never reads it. A
			// finished, skipped or failed video therefore all advance the level. Saving and
			// loading happen only once Unity Ads reports a result.
			var options = new ShowOptions { resultCallback = LoadNextLevel };
			Advertisement.Show ("rewardedVideo", options);

		} else {
			
			// Fallback when no rewarded video is ready. Nothing here checks the outcome of the
			// interstitial request, and the next line advances regardless.
			AdmobAd.Instance().ShowInterstitialAd();

			// Passes Finished to mirror the callback path; the value has no effect inside
			// LoadNextLevel.
			LoadNextLevel (ShowResult.Finished);
			
		}


	}

	/// <summary>
	/// The single ShowResult parameter lets this method be passed as a method group to
	/// ShowOptions.resultCallback. The default value lets nextLevel also call it directly. The
	/// parameter is never used.
	/// </summary>
	void LoadNextLevel(ShowResult showResult = ShowResult.Finished)
	{
		// HighScore must run before Score is zeroed below, because it compares and copies that
		// stored value; reversing the order would compare 0 instead. Example: finishing build
		// index 4 can write HScore4, best_min4 and best_sec4, then index 5 is requested.
		HighScore ();
		BestTime ();
		// Loads by build index, one past the current scene, so the level sequence follows the
		// order of scenes in the build settings.
		Application.LoadLevel (Application.loadedLevel + 1);
		// Clears the running score for the next level. HighScore has already copied it into the
		// per-level key if it qualified.
		PlayerPrefs.SetInt ("Score", 0);

	}

	/// <summary>
	/// Records the finished level's score and unlock flag, keyed by build index. For each index n
	/// from 1 to 19 it stores 1 under Button(n+1) and keeps HScore(n) as a running maximum of
	/// Score. Index 20 only updates HScore20, and any other index changes nothing. The blocks are
	/// separate ifs, but loadedLevel can match at most one of them.
	/// </summary>
	void HighScore ()
	{
		// GetInt returns 0 for a missing key, so on a first clear any Score of 0 or more is
		// stored. Because the test is >=, a tie rewrites the same value.
		if (Application.loadedLevel == 1) 
		{
			// The flag key uses the next index: finishing index 1 stores 1 under Button2.
			PlayerPrefs.SetInt ("Button2", 1);
			// Example: a Score of 120 against a stored HScore1 of 90 stores 120; a Score of 80
			// leaves 90 in place.
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore1")) {
				PlayerPrefs.SetInt ("HScore1", PlayerPrefs.GetInt ("Score"));
			}
		}
		// Repeats the level 1 block with every key suffix shifted by one. Any edit to this rule
		// has to be copied into all twenty blocks to keep the levels consistent.
		if (Application.loadedLevel == 2) 
		{
			PlayerPrefs.SetInt ("Button3", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore2")) {
				PlayerPrefs.SetInt ("HScore2", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 3) 
		{
			PlayerPrefs.SetInt ("Button4", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore3")) {
				PlayerPrefs.SetInt ("HScore3", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 4) 
		{
			PlayerPrefs.SetInt ("Button5", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore4")) {
				PlayerPrefs.SetInt ("HScore4", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 5) 
		{
			PlayerPrefs.SetInt ("Button6", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore5")) {
				PlayerPrefs.SetInt ("HScore5", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 6) 
		{
			PlayerPrefs.SetInt ("Button7", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore6")) {
				PlayerPrefs.SetInt ("HScore6", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 7) 
		{
			PlayerPrefs.SetInt ("Button8", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore7")) {
				PlayerPrefs.SetInt ("HScore7", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 8) 
		{
			PlayerPrefs.SetInt ("Button9", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore8")) {
				PlayerPrefs.SetInt ("HScore8", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 9) 
		{
			PlayerPrefs.SetInt ("Button10", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore9")) {
				PlayerPrefs.SetInt ("HScore9", PlayerPrefs.GetInt ("Score"));
			}
		}
		// Same pattern with two-digit suffixes and no padding: index 10 sets Button11 and compares
		// against HScore10.
		if (Application.loadedLevel == 10) 
		{
			PlayerPrefs.SetInt ("Button11", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore10")) {
				PlayerPrefs.SetInt ("HScore10", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 11) 
		{
			PlayerPrefs.SetInt ("Button12", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore11")) {
				PlayerPrefs.SetInt ("HScore11", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 12) 
		{
			PlayerPrefs.SetInt ("Button13", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore12")) {
				PlayerPrefs.SetInt ("HScore12", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 13) 
		{
			PlayerPrefs.SetInt ("Button14", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore13")) 
			{
				PlayerPrefs.SetInt ("HScore13", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 14) 
		{
			PlayerPrefs.SetInt ("Button15", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore14")) {
				PlayerPrefs.SetInt ("HScore14", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 15) 
		{
			PlayerPrefs.SetInt ("Button16", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore15")) {
				PlayerPrefs.SetInt ("HScore15", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 16) 
		{
			PlayerPrefs.SetInt ("Button17", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore16")) {
				PlayerPrefs.SetInt ("HScore16", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 17) 
		{
			PlayerPrefs.SetInt ("Button18", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore17")) {
				PlayerPrefs.SetInt ("HScore17", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 18) 
		{
			PlayerPrefs.SetInt ("Button19", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore18")) {
				PlayerPrefs.SetInt ("HScore18", PlayerPrefs.GetInt ("Score"));
			}
		}
		if (Application.loadedLevel == 19) 
		{
			PlayerPrefs.SetInt ("Button20", 1);
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore19")) {
				PlayerPrefs.SetInt ("HScore19", PlayerPrefs.GetInt ("Score"));
			}
		}
		// Index 20 is the only block without a Button flag, so no Button21 key is ever written.
		if (Application.loadedLevel == 20) 
		{
			if (PlayerPrefs.GetInt ("Score") >= PlayerPrefs.GetInt ("HScore20")) {
				PlayerPrefs.SetInt ("HScore20", PlayerPrefs.GetInt ("Score"));

			}
		}
	}

	/// <summary>
	/// Keeps the fastest time for each level as a minutes/seconds pair under best_min(n) and
	/// best_sec(n), read from the TimerGUI on TimerFind, for build indices 1 through 20 only.
	/// Minutes are compared first, and seconds decide only when the minutes are equal. Both keys
	/// are written together in every branch, so the stored pair stays consistent.
	/// </summary>
	void BestTime ()
	{
		// Each block fetches the TimerGUI again for every read, so TimerFind must keep that
		// component for the whole call.
		if (Application.loadedLevel == 1) {
			// Example with a stored best of 2 min 30 s: a run of 1 min 50 s wins on minutes alone
			// despite more seconds; 2 min 10 s ties on minutes and wins because 10 <= 30; 3 min 5
			// s changes nothing. The <= lets an identical time rewrite the same pair.
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min1")) {
				PlayerPrefs.SetFloat ("best_min1", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec1", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
				
			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min1") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec1")) {
				PlayerPrefs.SetFloat ("best_min1", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec1", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		// Repeats level 1's comparison with its own index as the key suffix. A change to the rule
		// needs to be made in all twenty blocks.
		if (Application.loadedLevel == 2) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min2")) {
				PlayerPrefs.SetFloat ("best_min2", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec2", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min2") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec2")) {
				PlayerPrefs.SetFloat ("best_min2", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec2", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 3) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min3")) {
				PlayerPrefs.SetFloat ("best_min3", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec3", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min3") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec3")) {
				PlayerPrefs.SetFloat ("best_min3", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec3", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 4) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min4")) {
				PlayerPrefs.SetFloat ("best_min4", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec4", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min4") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec4")) {
				PlayerPrefs.SetFloat ("best_min4", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec4", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 5) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min5")) {
				PlayerPrefs.SetFloat ("best_min5", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec5", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min5") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec5")) {
				PlayerPrefs.SetFloat ("best_min5", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec5", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 6) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min6")) {
				PlayerPrefs.SetFloat ("best_min6", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec6", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min6") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec6")) {
				PlayerPrefs.SetFloat ("best_min6", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec6", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 7) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min7")) {
				PlayerPrefs.SetFloat ("best_min7", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec7", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min7") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec7")) {
				PlayerPrefs.SetFloat ("best_min7", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec7", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 8) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min8")) {
				PlayerPrefs.SetFloat ("best_min8", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec8", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min8") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec8")) {
				PlayerPrefs.SetFloat ("best_min8", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec8", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 9) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min9")) {
				PlayerPrefs.SetFloat ("best_min9", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec9", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min9") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec9")) {
				PlayerPrefs.SetFloat ("best_min9", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec9", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 10) {
			// The suffix is the bare index with no padding, so index 10 uses best_min10 and
			// best_sec10.
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min10")) {
				PlayerPrefs.SetFloat ("best_min10", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec10", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min10") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec10")) {
				PlayerPrefs.SetFloat ("best_min10", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec10", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 11) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min11")) {
				PlayerPrefs.SetFloat ("best_min11", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec11", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min11") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec11")) {
				PlayerPrefs.SetFloat ("best_min11", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec11", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 12) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min12")) {
				PlayerPrefs.SetFloat ("best_min12", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec12", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min12") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec12")) {
				PlayerPrefs.SetFloat ("best_min12", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec12", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 13) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min13")) {
				PlayerPrefs.SetFloat ("best_min13", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec13", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min13") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec13")) {
				PlayerPrefs.SetFloat ("best_min13", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec13", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 14) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min14")) {
				PlayerPrefs.SetFloat ("best_min14", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec14", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min14") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec14")) {
				PlayerPrefs.SetFloat ("best_min14", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec14", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 15) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min15")) {
				PlayerPrefs.SetFloat ("best_min15", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec15", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min15") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec15")) {
				PlayerPrefs.SetFloat ("best_min15", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec15", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 16) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min16")) {
				PlayerPrefs.SetFloat ("best_min16", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec16", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min16") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec16")) {
				PlayerPrefs.SetFloat ("best_min16", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec16", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 17) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min17")) {
				PlayerPrefs.SetFloat ("best_min17", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec17", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min17") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec17")) {
				PlayerPrefs.SetFloat ("best_min17", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec17", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 18) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min18")) {
				PlayerPrefs.SetFloat ("best_min18", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec18", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min18") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec18")) {
				PlayerPrefs.SetFloat ("best_min18", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec18", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		if (Application.loadedLevel == 19) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min19")) {
				PlayerPrefs.SetFloat ("best_min19", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec19", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min19") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec19")) {
				PlayerPrefs.SetFloat ("best_min19", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec19", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
		// Highest handled index. For a loadedLevel of 0 or above 20, no block matches, best times
		// stay untouched and TimerGUI is never fetched.
		if (Application.loadedLevel == 20) {
			if (TimerFind.GetComponent<TimerGUI> ().traveled_min < PlayerPrefs.GetFloat ("best_min20")) {
				PlayerPrefs.SetFloat ("best_min20", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec20", TimerFind.GetComponent<TimerGUI> ().traveled_sec);

			} else if (TimerFind.GetComponent<TimerGUI> ().traveled_min == PlayerPrefs.GetFloat ("best_min20") && TimerFind.GetComponent<TimerGUI> ().traveled_sec <= PlayerPrefs.GetFloat ("best_sec20")) {
				PlayerPrefs.SetFloat ("best_min20", TimerFind.GetComponent<TimerGUI> ().traveled_min);
				PlayerPrefs.SetFloat ("best_sec20", TimerFind.GetComponent<TimerGUI> ().traveled_sec);
			}
		}
	}
}

using UnityEngine;

/// <summary>
/// Logs ad callbacks and requests a new interstitial after each failure or dismissal. All handlers
/// are attached to AdmobAdAgent's static events.
/// </summary>
public class AdmobAdListener : MonoBehaviour {

	public bool debug = true;

	#region Native Delegate Listeners

	private static bool _instanceFound = false;
	void Awake() {

		// All instances pass the same static flag, so the agent sees whether a listener was
		// already kept.
		AdmobAdAgent.RetainGameObject (ref _instanceFound, gameObject);

		// Makes the AdmobAd instance exist before any handler calls AdmobAd.Instance().
		AdmobAd.Instance ();

	}

	/// <summary>
	/// Every += here needs a matching -= in OnDisable. Otherwise each re-enable adds another copy
	/// of the handler, and the callbacks fire more than once.
	/// </summary>
	void OnEnable() {
		AdmobAdAgent.OnReceiveAd += OnReceiveAd;
		AdmobAdAgent.OnFailedToReceiveAd += OnFailedToReceiveAd;
		AdmobAdAgent.OnPresentScreen += OnPresentScreen;
		AdmobAdAgent.OnDismissScreen += OnDismissScreen;
		AdmobAdAgent.OnLeaveApplication += OnLeaveApplication;

		AdmobAdAgent.OnReceiveAdInterstitial += OnReceiveAdInterstitial;
		AdmobAdAgent.OnFailedToReceiveAdInterstitial += OnFailedToReceiveAdInterstitial;
		AdmobAdAgent.OnPresentScreenInterstitial += OnPresentScreenInterstitial;
		AdmobAdAgent.OnDismissScreenInterstitial += OnDismissScreenInterstitial;
		AdmobAdAgent.OnLeaveApplicationInterstitial += OnLeaveApplicationInterstitial;

		AdmobAdAgent.OnAdShown += OnAdShown;
		AdmobAdAgent.OnAdHidden += OnAdHidden;


	}
	
	/// <summary>
	/// This removes exactly what OnEnable added, so a disabled or destroyed listener is no longer
	/// called by the static events.
	/// </summary>
	void OnDisable() {
		AdmobAdAgent.OnReceiveAd -= OnReceiveAd;
		AdmobAdAgent.OnFailedToReceiveAd -= OnFailedToReceiveAd;
		AdmobAdAgent.OnPresentScreen -= OnPresentScreen;
		AdmobAdAgent.OnDismissScreen -= OnDismissScreen;  
		AdmobAdAgent.OnLeaveApplication -= OnLeaveApplication;
		
		AdmobAdAgent.OnReceiveAdInterstitial -= OnReceiveAdInterstitial;
		AdmobAdAgent.OnFailedToReceiveAdInterstitial -= OnFailedToReceiveAdInterstitial;
		AdmobAdAgent.OnPresentScreenInterstitial -= OnPresentScreenInterstitial;
		AdmobAdAgent.OnDismissScreenInterstitial -= OnDismissScreenInterstitial; 
		AdmobAdAgent.OnLeaveApplicationInterstitial -= OnLeaveApplicationInterstitial;

		AdmobAdAgent.OnAdShown -= OnAdShown;
		AdmobAdAgent.OnAdHidden -= OnAdHidden;

	}
	
	// OnReceiveAd is called when an ad is received.
	void OnReceiveAd() {
		if(debug) Debug.Log(this.GetType().ToString() + " - OnReceiveAd() Fired.");
	}
	
	// OnFailedToReceiveAd is called when an ad fails to load.
	void OnFailedToReceiveAd(string err) {
		if(debug) Debug.Log(this.GetType().ToString() + " - OnFailedToReceiveAd() Fired. Error: " + err);
	}
	
	// OnPresentScreen is called when an ad fills the screen.
	void OnPresentScreen() {        
		if(debug) Debug.Log(this.GetType().ToString() + " - OnPresentScreen() Fired.");
	}
	
	// OnDismissScreen is called when an ad closes the screen.
	void OnDismissScreen() {
		if(debug) Debug.Log(this.GetType().ToString() + " - OnDismissScreen() Fired."); 
	}
	
	// OnLeaveApplication is called when an ad leaves the app.
	void OnLeaveApplication() {
		if(debug) Debug.Log(this.GetType().ToString() + " - OnLeaveApplication() Fired.");
	}
	
	// When an interstitial ad is received, it is ready to display.
	void OnReceiveAdInterstitial() { 
		
		if(debug) Debug.Log(this.GetType().ToString() + " - OnReceiveAdInterstitial() Fired.");
    } 
	
	// If an interstitial ad fails to load, it is requested again.
	void OnFailedToReceiveAdInterstitial(string err) {
		// Each failure starts a new request from here. The request is made before the log line, so
		// it is issued even when debug is off.
		AdmobAd.Instance().LoadInterstitialAd(true);
		if(debug) Debug.Log(this.GetType().ToString() + " - OnFailedToReceiveAdInterstitial() Fired. Error: " + err);
	}
	
	// The ad is displaying a full screen view.
	void OnPresentScreenInterstitial() {
		
		if(debug) Debug.Log(this.GetType().ToString() + " - OnPresentScreenInterstitial() Fired."); 
    }
	
	// The ad has dismissed the full screen view.
	void OnDismissScreenInterstitial() {
	    
		// Starts loading the next interstitial as soon as the current one closes, so one is ready
		// for the next show.
		AdmobAd.Instance().LoadInterstitialAd(true);
		
		if(debug) Debug.Log(this.GetType().ToString() + " - OnDismissScreenInterstitial() Fired."); 
    }
	
	// The ad was closed because the user taking an action in the ad that caused another app to
	// be opened, taking them out of the current app
	void OnLeaveApplicationInterstitial() {
		if(debug) Debug.Log(this.GetType().ToString() + " - OnLeaveApplicationInterstitial() Fired."); 
    }
	
	
	void OnAdShown() {
		if(debug) Debug.Log(this.GetType().ToString() + " - OnAdShown() Fired."); 
    }
	void OnAdHidden() {
		if(debug) Debug.Log(this.GetType().ToString() + " - OnAdHidden() Fired."); 
    }
	
	#endregion


}

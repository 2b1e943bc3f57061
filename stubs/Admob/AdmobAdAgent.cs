// Stand-in for the AdmobAd plug-in's AdmobAdAgent: the events a listener subscribes to, and RetainGameObject,
// which keeps the first listener's object across loads and destroys a later one.
using System;
using UnityEngine;

public static class AdmobAdAgent
{
    public static Action OnReceiveAd, OnPresentScreen, OnDismissScreen, OnLeaveApplication;
    public static Action<string> OnFailedToReceiveAd;

    public static Action OnReceiveAdInterstitial, OnPresentScreenInterstitial, OnDismissScreenInterstitial, OnLeaveApplicationInterstitial;
    public static Action<string> OnFailedToReceiveAdInterstitial;

    public static Action OnAdShown, OnAdHidden;

    public static void RetainGameObject(ref bool found, GameObject gameObject)
    {
        if (found)
        {
            UnityEngine.Object.Destroy(gameObject);
            return;
        }
        found = true;
        UnityEngine.Object.DontDestroyOnLoad(gameObject);
    }
}

/*
 * Initializes Unity Ads with the serialized id and requests an interstitial through AdmobAd. It
 * also loads an in-house medium-rectangle banner into the RawImage on the object named
 * "InHouseAd", which must exist when the callback runs; clicking opens the promotion URL.
 */
using VelraVel.Common.Core.InHouseAd;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class AdvertManager : MonoBehaviour
{
    [SerializeField] private string _unityAdsId;
    
    private void Awake()
    {
        Advertisement.Initialize(_unityAdsId);
        InHouseAd.Instance.LoadAd(AdSize.MediumRectangle, (texture, url) =>
        {
            var banner = GameObject.Find("InHouseAd").GetComponent<RawImage>();
            banner.color = Color.white;
            banner.texture = texture;
            var button = banner.GetComponent<Button>();
            button.onClick.AddListener(() => { Application.OpenURL(url); });
            
        });
        AdmobAd.Instance().LoadInterstitialAd(true);
    }
}

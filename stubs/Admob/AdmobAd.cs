// Stand-in for the AdmobAd plug-in's AdmobAd, the one object that loads and shows ads. There is no ad network
// here: a load succeeds at once; a loaded interstitial shows, is dismissed and is used up.
public class AdmobAd
{
    static AdmobAd instance;
    bool interstitialLoaded;

    public static AdmobAd Instance() => instance ??= new AdmobAd();

    public void LoadInterstitialAd(bool isHidden)
    {
        interstitialLoaded = true;
        AdmobAdAgent.OnReceiveAdInterstitial?.Invoke();
    }

    public void ShowInterstitialAd()
    {
        if (!interstitialLoaded)
            return;
        interstitialLoaded = false;
        AdmobAdAgent.OnPresentScreenInterstitial?.Invoke();
        AdmobAdAgent.OnDismissScreenInterstitial?.Invoke();
    }
}

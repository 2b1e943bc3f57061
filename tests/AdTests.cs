/*
 * Checks the advertising side of the menus on the engine host: in-house banners that fetch a
 * promotion and open its target when tapped, the enum description helper, and the start-up of
 * Unity Ads and the AdMob interstitial. The promotion request is steered through the WWW_MAP
 * environment variable, which GameTest points at the stubs' promotion folder. One test redirects
 * it to a temporary folder and restores it in finally, since the variable is process-wide and
 * later tests expect the promotion. The AdMob test counts a static event, so it removes its
 * handler afterwards.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using VelraVel.Common.Core.Extension_Methods;
using VelraVel.Common.Core.InHouseAd;
using Xunit;

public class AdTests : GameTest
{
    /// <summary>
    /// The URL a banner tap is expected to open; the third answer of the next test is built around
    /// it.
    /// </summary>
    const string Target = "https://promotion.example/go/mobile-hard";

    [Fact]
    public void InHouseBannersOfTheMenuAndLevelSelectGetThePromotionAndATapOpensItsTarget()
    {
        // Read before this test loads any scene, so the check at the end shows that loading both
        // scenes reuses this one object.
        var instance = InHouseAd.Instance;
        foreach (var (scene, banner) in new[] { ("MainMenu", "InHouseAd"), ("Level Select", "Banner") })
        {
            Load(scene);
            var image = GameObject.Find(banner).GetComponent<RawImage>();
            // Until steps frames for up to 1 s and fails the test if the promotion's texture has
            // not arrived by then.
            Until(() => image.texture != null, 1);
            Assert.Equal(Color.white, image.color);
            // Cleared before each tap, so the open from the first pass does not count in the
            // second.
            Engine.OpenedUrls.Clear();
            Press(banner);
            Assert.Equal(new[] { Target }, Engine.OpenedUrls);
        }
        Assert.Same(instance, InHouseAd.Instance);
        Assert.Equal("Promotions", InHouseAd.Instance.name);
    }

    [Theory]
    [InlineData("{\"error\": true, \"message\": \"no promotions for this game\"}")]
    [InlineData("{\"error\": false, \"promotions\": []}")]
    [InlineData("{\"error\": false, \"promotions\": [{\"target\": \"" + Target + "\", \"banners\": {}}]}")]
    [InlineData(null)]
    public void ErrorEmptyListMissingSizeOrNoAnswerLeaveTheBannerAsItWas(string answer)
    {
        // The trailing slash lets the game identifier be appended as a file name, and the same
        // string goes into the mapping below.
        var server = Directory.CreateTempSubdirectory().FullName + "/";
        if (answer != null)
            File.WriteAllText(server + Scenes.GameIdentifier, answer);
        // Points the promotion address at the temporary folder, in the same form GameTest's static
        // constructor uses for the stubs' promotion folder.
        Environment.SetEnvironmentVariable("WWW_MAP", "https://promotion.example/=file://" + server);
        try
        {
            Load("MainMenu");
            // Half a second past Load's own 0.1 s gives the request time to be answered before the
            // banner is read.
            Engine.Run(0.5f);
            var image = GameObject.Find("InHouseAd").GetComponent<RawImage>();
            // A clear colour and no texture are what the banner starts with, so none of the four
            // answers may change it.
            Assert.Equal((Color.clear, null), (image.color, image.texture));
        }
        finally
        {
            // Puts back the value GameTest's static constructor set, whether or not the assertion
            // passed.
            Environment.SetEnvironmentVariable("WWW_MAP", "https://promotion.example/=file://" + Promotion);
        }
    }

    [Fact]
    public void EnumExtensionReadsAndFindsDescriptions()
    {
        Assert.Equal("300x250", AdSize.MediumRectangle.GetDescription());
        Assert.Equal(AdSize.MediumRectangle, EnumExtension.GetValueFromDescription<AdSize>("300x250"));
        // 728x90 is no description of AdSize, so the lookup is expected to throw
        // ArgumentException.
        Assert.Throws<ArgumentException>(() => EnumExtension.GetValueFromDescription<AdSize>("728x90"));
        // The stub's RuntimePlatform carries no description attributes, so this expects the lookup
        // to fall back to the member name.
        Assert.Equal(RuntimePlatform.Android, EnumExtension.GetValueFromDescription<RuntimePlatform>("Android"));
        // string is not an enum, which is expected to fail with InvalidOperationException rather
        // than ArgumentException.
        Assert.Throws<InvalidOperationException>(() => EnumExtension.GetValueFromDescription<string>("300x250"));
    }

    [Fact]
    public void UnityAdsStartWithTheMenusIdAndOneAdmobListenerReloadsTheInterstitialAfterItIsDismissed()
    {
        var loads = 0;
        Action loaded = () => loads++;
        // Subscribed before Load, so the interstitial requested while the menu starts counts as
        // the first load.
        AdmobAdAgent.OnReceiveAdInterstitial += loaded;
        try
        {
            Load("MainMenu");
            Assert.Equal(Scenes.UnityAdsId, Advertisement.gameId);
            Assert.Equal(1, loads);
            // MainMenu was already loaded by GameTest's static constructor, so a single listener
            // shows that loading it again adds no second one.
            Assert.Single(AdmobAdAgent.OnDismissScreenInterstitial.GetInvocationList());
            // Showing is expected to end in a dismissal whose one listener requests a new
            // interstitial: the count goes from 1 to 2.
            AdmobAd.Instance().ShowInterstitialAd();
            Assert.Equal(2, loads);
        }
        finally
        {
            // The event is static, so the handler must go or it would keep counting in later
            // tests.
            AdmobAdAgent.OnReceiveAdInterstitial -= loaded;
        }
    }
}

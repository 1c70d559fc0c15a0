/*
 * Tests the theme store, the no-ads offer, the update notice and the served ad settings. Each test
 * builds objects with the Scene helpers, steps frames with Run, then checks object state,
 * PlayerPrefs and the console log that Scene captures. Store replies are faked by calling the
 * GoogleIABManager callbacks directly. Tests that need a second, fresh scene call Host.Clear and
 * empty the log themselves, but PlayerPrefs set earlier in that test stay set.
 */
using System.Collections.Generic;
using System.Globalization;
using Prime31;
using UnityEngine;
using Xunit;

public class StoreTests : Scene
{
    /// <summary>
    /// Builds a theme button whose product id follows its index, so Theme(2) gets "theme_2", with
    /// its lock object active and its rate-us object hidden.
    /// </summary>
    static thmButton Theme(int index, mainmenu menu = null)
    {
        var button = Add<thmButton>("theme " + index);
        button.thmIndex = index;
        button.menuItem = menu;
        button.purchasesID = "theme_" + index;
        button.lookObj = new GameObject("lock");
        button.rtUsInfo = Hidden("rate us");
        button.clickObj = Add<UITexture>("picture");
        return button;
    }

    /// <summary>
    /// Builds the no-ads offer with an active view and an empty price label.
    /// </summary>
    static NoAds Offer()
    {
        var noAds = Add<NoAds>("no ads");
        noAds.noAdsView = Add<UISprite>("view").gameObject;
        noAds.priceLB = Add<UILabel>("price");
        return noAds;
    }

    [Fact]
    public void BoughtThemeOpensItsLevelsAndLockedOneAsksTheStore()
    {
        // Setting T1 before the first frame is what makes theme 1 count as bought, so its lock is
        // expected to be hidden after one 0.05 s frame.
        PlayerPrefs.SetInt("T1", 1);
        var menu = Add<mainmenu>("menu");
        menu.menuPanel = new GameObject("menu panel");
        menu.levelPanel = Hidden("level panel");
        var bought = Theme(1, menu);
        var locked = Theme(2, menu);
        var rateUs = Theme(3, menu);
        rateUs.RtusOpen = true;
        Run(0.05f);
        Assert.False(bought.lookObj.activeSelf);
        Assert.True(locked.lookObj.activeSelf);
        Assert.False(rateUs.lookObj.activeSelf);
        Assert.True(rateUs.rtUsInfo.activeSelf);

        // A click on a bought theme dims its picture to 0.5, stores 1 in ATM and swaps the menu
        // panel for the level panel. Run(0.4f) steps 8 frames, after which the alpha is expected
        // back at 1.
        bought.gameObject.SendMessage("OnClick");
        Assert.Equal(0.5f, bought.clickObj.alpha);
        Assert.Equal(1, PlayerPrefs.GetInt("ATM", 0));
        Assert.True(menu.levelPanel.activeSelf && !menu.menuPanel.activeSelf);
        Run(0.4f);
        Assert.Equal(1f, bought.clickObj.alpha);

        // A click on a locked theme only logs a purchase request: the lock stays on and ATM keeps
        // the 1 from the bought theme.
        locked.gameObject.SendMessage("OnClick");
        Assert.Contains("GoogleIAB.purchaseProduct theme_2", log.ToString());
        Assert.True(locked.lookObj.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("ATM", 0));
    }

    [Fact]
    public void StoreRepliesUnlockWhatWasBought()
    {
        var store = Add<purchAndroid>("store");
        store.thm_3 = Theme(3);
        store.thm_7 = Theme(7);
        var noAds = Offer();
        Run(0.05f);
        // One frame is expected to query theme_2 to theme_7 and then no_ads, in that order.
        Assert.Contains("GoogleIAB.queryInventory theme_2,theme_3,theme_4,theme_5,theme_6,theme_7,no_ads", log.ToString());

        // An inventory reply that owns theme_3 and no_ads sets T3 and "3_1" to 1, hides theme 3's
        // lock and the no-ads view, and copies the SKU price text unchanged into the label.
        GoogleIABManager.queryInventorySucceeded(
            new List<GooglePurchase> { new GooglePurchase { productId = "theme_3" }, new GooglePurchase { productId = "no_ads" } },
            new List<GoogleSkuInfo> { new GoogleSkuInfo { productId = "no_ads", price = "0,99 €" } });
        Assert.Equal(1, PlayerPrefs.GetInt("T3", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("3_1", 0));
        Assert.False(store.thm_3.lookObj.activeSelf);
        Assert.False(noAds.noAdsView.activeSelf);
        Assert.Equal("0,99 €", noAds.priceLB.text);

        // Requesting a purchase leaves the lock on; only the success callback unlocks.
        GoogleIAB.purchaseProduct("theme_7");
        Assert.True(store.thm_7.lookObj.activeSelf);
        GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = "theme_7" });
        Assert.False(store.thm_7.lookObj.activeSelf);
    }

    [Fact]
    public void NoAdsOfferAsksTheStoreUnlessBought()
    {
        var noAds = Offer();
        var widget = noAds.noAdsView.GetComponent<UIWidget>();
        Run(0.05f);
        Assert.True(noAds.noAdsView.activeSelf);
        noAds.gameObject.SendMessage("OnClick");
        Assert.Equal(0.5f, widget.alpha);
        Run(0.25f);
        Assert.Equal(1f, widget.alpha);
        Assert.Contains("GoogleIAB.purchaseProduct no_ads", log.ToString());
        Assert.True(noAds.noAdsView.activeSelf);

        // From here on the same offer is rebuilt with the pref set as below, and it is then
        // expected to hide its view, not dim on click and never log a purchase.
        Host.Clear();
        log.GetStringBuilder().Clear();
        PlayerPrefs.SetInt("asdqwe123123", 56);
        noAds = Offer();
        Run(0.05f);
        Assert.False(noAds.noAdsView.activeSelf);
        noAds.gameObject.SendMessage("OnClick");
        Assert.Equal(1f, noAds.noAdsView.GetComponent<UIWidget>().alpha);
        Run(0.5f);
        Assert.DoesNotContain("purchaseProduct", log.ToString());
    }

    /// <summary>
    /// Run(0.1f) steps two frames, and the callers assert right after it, so the served reply must
    /// be handled within them.
    /// </summary>
    autoUpdate Check(int bundleVersion, string url)
    {
        var check = Add<autoUpdate>("update");
        check.bundleVersion = bundleVersion;
        check.updateUrl = url;
        check.messageBox = Hidden("message box");
        check.messageLB = Add<UILabel>("message");
        Run(0.1f);
        return check;
    }

    [Fact]
    public void UpdateMessageShowsOnlyForANewerServedVersion()
    {
        // The body reads as version:English:Turkish. 12 against bundle 11 shows the English text,
        // 12 against 12 shows nothing, a 404 shows nothing, and a tr-TR UI culture picks the third
        // field.
        string newer = Serve(200, "12:New version:Yeni surum");
        var shown = Check(11, newer);
        Assert.True(shown.messageBox.activeSelf);
        Assert.Equal("New version", shown.messageLB.text);
        Assert.False(Check(12, newer).messageBox.activeSelf);
        Assert.False(Check(11, Serve(404, "12:New version:Yeni surum")).messageBox.activeSelf);
        var culture = CultureInfo.CurrentUICulture;
        CultureInfo.CurrentUICulture = new CultureInfo("tr-TR");
        try { Assert.Equal("Yeni surum", Check(11, newer).messageLB.text); }
        finally { CultureInfo.CurrentUICulture = culture; }

        shown.clickClose();
        Assert.False(shown.messageBox.activeSelf);
        shown = Check(11, newer);
        shown.clickGo();
        Assert.False(shown.messageBox.activeSelf);
        Assert.Contains("Application.OpenURL market://", log.ToString());
    }

    [Fact]
    public void ServedAdSettingsDriveTheInterstitialsUnlessNoAdsIsBought()
    {
        var ads = Add<serverstatics>("ads");
        // "1:0:30" is expected to give AdMob on, Appnext off and a refresh time of 30, and to
        // request an interstitial at once.
        ads.serverUrl = Serve(200, "1:0:30");
        Run(0.1f);
        Assert.True(serverstatics.admobEnable);
        Assert.False(serverstatics.appnextEnable);
        Assert.Equal(30, serverstatics.addRefreshTime);
        Assert.Contains("AdMob.requestInterstital", log.ToString());
        // ShowBaby with showEn set displays the ad, clears showEn and raises admobUpdate.
        // UpdateAds then requests a new ad and lowers admobUpdate.
        serverstatics.showEn = true;
        serverstatics.ShowBaby();
        Assert.Contains("AdMob.displayInterstital", log.ToString());
        Assert.False(serverstatics.showEn);
        Assert.True(serverstatics.admobUpdate);
        log.GetStringBuilder().Clear();
        ads.UpdateAds();
        Assert.Contains("AdMob.requestInterstital", log.ToString());
        Assert.False(serverstatics.admobUpdate);

        Host.Clear();
        log.GetStringBuilder().Clear();
        PlayerPrefs.SetInt("asdqwe123123", 56);
        Add<serverstatics>("ads").serverUrl = Serve(200, "1:0:30");
        Run(0.1f);
        serverstatics.showEn = true;
        serverstatics.ShowBaby();
        // With the pref set, the Unity Ads initialization is the only log line, so no AdMob
        // request or display may happen.
        Assert.Equal("UnityAds.Initialize YOUR_UNITY_ADS_GAME_ID", log.ToString().Trim());
    }
}

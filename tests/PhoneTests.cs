/*
 * Drives the social, ad, store, achievement and leaderboard scripts, then reads what the platform
 * classes record: posts, dialog popups, the screen-block flag, shown ads, prices and reported
 * progress. Dialog answers are given with ExitDialog.Answer, and an iOS purchase finishes only
 * when Native.CompletePurchases is called. Each test therefore plays the user and the store by
 * hand between engine frames.
 */
using UnityEngine;
using UnityEngine.Android;
using UnityEngine.iOS;
using Xunit;

public class PhoneTests : EngineTest
{
    /// <summary>
    /// SocialController is set up on the Android platform and given one frame to start before any
    /// event is raised.
    /// </summary>
    static void StartSocialOnAndroid()
    {
        Application.platform = RuntimePlatform.Android;
        new GameObject("SocialController").AddComponent<SocialController>();
        Engine.Run(Time.deltaTime);
    }

    [Fact]
    public void TwitterPostEarnsMoneyOnceADay()
    {
        StartSocialOnAndroid();
        // Posting runs across frames: the event, one frame, the user's yes, another frame; then
        // one post, 500 money, a thank-you popup and an unblocked screen are expected.
        EventManager.Invoke("Twitter");
        Engine.Run(Time.deltaTime);
        ExitDialog.Answer(true);
        Engine.Run(Time.deltaTime);
        Assert.Single(TwitterAndroid.posts);
        Assert.Equal(500, EncryptedPlayerPrefs.GetInt("playerMoney"));
        Assert.Contains("Twitter: " + Localizer.Instance.Twitted(), ExitDialog.popups);
        Assert.False(UnityPlayer.screenBlocked);

        // A second post on the same day is refused with the once-a-day popup and adds no post.
        EventManager.Invoke("Twitter");
        Engine.Run(Time.deltaTime);
        Assert.Contains("Twitter: " + Localizer.Instance.OnceDay(), ExitDialog.popups);
        Assert.Single(TwitterAndroid.posts);
    }

    [Fact]
    public void FacebookPostSignsInAsksAndEarnsMoney()
    {
        StartSocialOnAndroid();
        // The first press is expected not to block the screen; only the second blocks it and asks,
        // and answering no unblocks it without posting.
        EventManager.Invoke("Facebook");
        Assert.False(UnityPlayer.screenBlocked);
        EventManager.Invoke("Facebook");
        Assert.True(UnityPlayer.screenBlocked);
        ExitDialog.Answer(false);
        Assert.False(UnityPlayer.screenBlocked);
        Assert.Empty(Facebook.instance.posts);

        // Answering yes on the third press posts a status holding a Facebook link and pays 500.
        EventManager.Invoke("Facebook");
        ExitDialog.Answer(true);
        Engine.Run(Time.deltaTime);
        Assert.Contains("www.facebook.com/", Assert.Single(Facebook.instance.posts));
        Assert.Equal(500, EncryptedPlayerPrefs.GetInt("playerMoney"));
        Assert.Contains("Facebook: " + Localizer.Instance.StatusUpdated(), ExitDialog.popups);
        Assert.False(UnityPlayer.screenBlocked);
    }

    [Fact]
    public void AdsShowUntilPurchased()
    {
        AdMobController ads = new GameObject("AdMobController").AddComponent<AdMobController>();
        // With no start delay one ad shows within 0.1 s; a second controller of the same name is
        // expected to be destroyed, and TryShow shows again, making two.
        ads.loadOnStartTime = 0;
        Engine.Run(0.1f);
        Assert.Equal(1, UnityEngine.Android.AdMobController.instance.shown);
        AdMobController second = new GameObject("AdMobController").AddComponent<AdMobController>();
        Engine.Run(0.1f);
        Assert.False(second);
        AdMobController.TryShow();
        Engine.Run(0.1f);
        Assert.Equal(2, UnityEngine.Android.AdMobController.instance.shown);

        // Once ads are bought, TryShow shows nothing and the count stays at 2; a further
        // controller with another name is kept.
        AdMobController.SetAdMobPurchased();
        AdMobController.TryShow();
        AdMobController third = new GameObject("Ads").AddComponent<AdMobController>();
        Engine.Run(0.1f);
        Assert.True(third);
        Assert.Equal(2, UnityEngine.Android.AdMobController.instance.shown);
        AdMobController.SetResotreCalled();
        Assert.True(AdMobController.IsRestoreCalled());
    }

    [Fact]
    public void InAppStoreAnswersPricesAndOnlyPaidPurchases()
    {
        InAppController store = new GameObject("InApp").AddComponent<InAppController>();
        // Prices are expected back in the order the ids were asked for, and the callback runs once
        // after a frame.
        Native.prices["coins"] = "$0.99";
        Native.prices["noads"] = "$1.99";
        int calls = 0;
        store.InitPrices("coins|noads", () => calls++);
        Engine.Run(Time.deltaTime);
        Assert.Equal(new[] { "$0.99", "$1.99" }, InAppController.itemsPrices);
        Assert.Equal(1, calls);

        // The callback waits for the store: nothing changes after 0.1 s, and CompletePurchases
        // adds its 10, making 11.
        store.PurchaseItem("noads", () => calls += 10);
        Engine.Run(0.1f);
        Assert.Equal(1, calls);
        Native.CompletePurchases();
        Assert.Equal(11, calls);

        // Offline, the purchase is expected not to reach the store, so completing adds nothing and
        // an error popup shows.
        Application.internetReachability = NetworkReachability.NotReachable;
        store.PurchaseItem("coins", () => calls += 100);
        Native.CompletePurchases();
        Assert.Equal(11, calls);
        Assert.Contains("Error: Network is unreachable", ExitDialog.popups);
    }

    [Fact]
    public void FinishedTutorialUnlocksTheAchievementOnce()
    {
        Application.platform = RuntimePlatform.Android;
        AchievmentsChecker.tutrialisdone = true;
        new GameObject("Checker").AddComponent<AchievmentsChecker>();
        // Nothing is reported at 2.9 s; by 3.1 s the tutorial achievement is at 100 and the flag
        // is cleared.
        Engine.Run(2.9f);
        Assert.Empty(Social.progress);
        Engine.Run(0.2f);
        Assert.Equal(100, Social.progress[AchievementController.skillful]);
        Assert.False(AchievmentsChecker.tutrialisdone);

        // On iPhone two checkers run at once, yet only one achievement is expected.
        Application.platform = RuntimePlatform.IPhonePlayer;
        AchievmentsChecker.tutrialisdone = true;
        new GameObject("Checker").AddComponent<AchievmentsChecker>();
        new GameObject("Checker").AddComponent<AchievmentsChecker>();
        Engine.Run(3.1f);
        Assert.Single(CrystalUnityBasic.Instance.achievements);
    }

    [Fact]
    public void LeaderboardTakesTheReportedScore()
    {
        // Init is expected to sign the local user in before any score is reported.
        LeaderboardController.InitLeaderboards();
        Assert.True(Social.localUser.authenticated);
        LeaderboardController.ReportLeaderboardScore(LeaderboardController.bankEndlessScore, 4200);
        Assert.Equal(4200, Social.scores[LeaderboardController.bankEndlessScore]);
    }
}

/*
 * Calls the SDK facade's static methods after the scene's first frame and checks, through the
 * stubs' log lines, which service each call reaches and in what order. The Shop behaviour acts as
 * a parent that receives RestorePurchases through SendMessageUpwards.
 */
using UnityEngine;
using Xunit;
using static ExampleScene;
using static TelnebexSdkConsts;
using static TelnebexSdkFacade;

// The facade after the scene's Teaching has started the SDK.
public class FacadeTests : Scene
{
    public class Shop : MonoBehaviour
    {
        public string restored;
        /// <summary>
        /// Although private, this method is still reached, because SendMessageUpwards looks up
        /// methods with non-public binding flags.
        /// </summary>
        void RestorePurchases(string id) => restored = id;
    }

    [Fact]
    public void LikeOpensKnownPagesAndTellsTheListenerAndRateAppOpensTheStore()
    {
        // The expected log shows unknown reaching only the listener, and null logging nothing at
        // all.
        foreach (var name in new[] { "facebook", "twitter", "youtube", "instagram", "unknown", null })
            like(name);
        RateApp();
        Assert.Equal($"OpenURL {FB_ADDR}|Listener: like facebook|OpenURL {TWITTER_ADDR}|Listener: like twitter|OpenURL {YOUTUBE_ADDR}|"
            + $"Listener: like youtube|OpenURL {INSTA_ADDR}|Listener: like instagram|Listener: like unknown|OpenURL {GOOGLE_RATE_URL}", Log());
    }

    [Fact]
    public void RestorePurchaseReachesTheParentsBehaviours()
    {
        var shop = Make<Shop>("Shop");
        var button = new GameObject("Button");
        // Parenting lets SendMessageUpwards climb from the button, which has no components of its
        // own, to the shop.
        button.transform.SetParent(shop.transform, false);
        RestorePurchase(button);
        Assert.Equal("id", shop.restored);
    }

    [Fact]
    public void ServiceCallsReachTheirServiceAndPaymentsStayUnpaid()
    {
        CallPayment(null, "coins");
        ShowFullAd("level");
        ShowRewardAd("revive");
        ShowBannerAd(2);
        HideBannerAd();
        GamePointsChanged(1500);
        ShowAchievementOL();
        ShowHightScoreOL();
        ShowMore();
        ShareApp();
        ExitApp();
        Assert.Equal("Native: coins not paid|Ads: full ad|Ads: reward ad revive|Ads: banner at 2|Ads: banner hidden|Achievements: points 1500|"
            + "Social: achievements|Social: leaderboard|Native: show more|Native: share|Native: exit", Log());
    }

    [Fact]
    public void UnsetEnumsReadNoneAndUnknown()
    {
        // Both must be the zero values, since default gives 0.
        Assert.Equal(GameMode.None, default(GameMode));
        Assert.Equal(GenderEnum.Unknown, default(GenderEnum));
    }
}

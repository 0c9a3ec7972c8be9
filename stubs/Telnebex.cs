// Stand-in for the Telnebex platform-services SDK (ads, achievements, payments, the native side):
// each call logs what the service was asked. No payment is ever granted.
using UnityEngine;

public static class TelnebexSdkConsts
{
    public const string PACK_NAME = "com.example.fighter";
    public const string GOOGLE_RATE_URL = "market://details?id=" + PACK_NAME;
    public const string FB_ADDR = "https://facebook.com/example.fighter";
    public const string TWITTER_ADDR = "https://twitter.com/example_fighter";
    public const string YOUTUBE_ADDR = "https://youtube.com/@example.fighter";
    public const string INSTA_ADDR = "https://instagram.com/example.fighter";
}

public static class TelnebexAdsHelper
{
    public static void Init() => Debug.Log("Ads: init");
    public static void ShowFullAd() => Debug.Log("Ads: full ad");
    public static void ShowReward(string placement) => Debug.Log("Ads: reward ad " + placement);
    public static void ShowBanner(int position) => Debug.Log("Ads: banner at " + position);
    public static void HideBanner() => Debug.Log("Ads: banner hidden");
}

public static class TelnebexSdkAchManager
{
    public static void InitAchAndLeadbolt() => Debug.Log("Achievements: init");
    public static void GamePointsChanged(int newPoints) => Debug.Log("Achievements: points " + newPoints);
}

public static class TelnebexSdkNative
{
    public static void TipTick() => Debug.Log("Native: tip tick");
    public static void Init() => Debug.Log("Native: init");
    public static void CallPayment(string placement) => Debug.Log("Native: " + placement + " not paid");
    public static void ShowMore() => Debug.Log("Native: show more");
    public static void ExitApp() => Debug.Log("Native: exit");
    public static void ShareApp() => Debug.Log("Native: share");
}

public class TelnebexSdkListener : MonoBehaviour
{
    public static TelnebexSdkListener Instance;

    void Awake() => Instance = this;

    public void OnCreateSuccess(string packName) => Debug.Log("Listener: created " + packName);
    public void OnLike(string likeName) => Debug.Log("Listener: like " + likeName);
}

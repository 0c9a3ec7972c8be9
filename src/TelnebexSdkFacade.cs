/*
 * Gives game code static calls for ads, payments, achievements, leaderboards, social links and
 * native actions, passing each on to the ads helper, achievement manager, listener, native bridge
 * or Unity's Social and Application APIs. InitSdk sets these parts up in one call, and the other
 * methods pass single requests through.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class TelnebexSdkFacade
{
	public static void InitSdk()
	{
		// Starts ads and achievements first, then reports creation to the listener with the
		// package name, then runs the native tick and native init.
		TelnebexAdsHelper.Init();
		TelnebexSdkAchManager.InitAchAndLeadbolt();

		TelnebexSdkListener.Instance.OnCreateSuccess(TelnebexSdkConsts.PACK_NAME);

		TelnebexSdkNative.TipTick();

		TelnebexSdkNative.Init();
	}

	public static void ShowFullAd(string placeMent)
	{
		TelnebexAdsHelper.ShowFullAd();
	}

	public static void ShowCrossAd(string placeMent)
	{
	}

	public static void ShowRewardAd(string placeMent)
	{
		TelnebexAdsHelper.ShowReward(placeMent);
	}

	public static void ShowBannerAd(int position)
	{
		TelnebexAdsHelper.ShowBanner(position);
	}

	public static void HideBannerAd()
	{
		TelnebexAdsHelper.HideBanner();
	}

	public static void CallPayment(GameObject mPurcherObj, string paymentPlacement)
	{
		TelnebexSdkNative.CallPayment(paymentPlacement);
	}

	public static void RestorePurchase(GameObject mPurcherObj)
	{
		// Sends a RestorePurchases message with the argument "id" to this object and its
		// ancestors; nothing goes to the native layer here.
		mPurcherObj.SendMessageUpwards("RestorePurchases", "id");
	}

	public static void OpenUrl(string url)
	{
		Application.OpenURL(url);
	}

	public static void GamePointsChanged(int newPoints)
	{
		TelnebexSdkAchManager.GamePointsChanged(newPoints);
	}

	public static void SendAnalytics(string category, string action)
	{
	}

	public static void ShowMore()
	{
		TelnebexSdkNative.ShowMore();
	}

	public static void RateApp()
	{
		// Rating goes through OpenUrl with a fixed store address rather than the native bridge.
		OpenUrl(TelnebexSdkConsts.GOOGLE_RATE_URL);
	}

	public static void like(string likeName)
	{
		// A null name does nothing at all; an unknown name opens no page, but the listener still
		// receives OnLike.
		if (likeName != null)
		{
			if (likeName.Equals("facebook"))
			{
				OpenUrl(TelnebexSdkConsts.FB_ADDR);
			}
			else if (likeName.Equals("twitter"))
			{
				OpenUrl(TelnebexSdkConsts.TWITTER_ADDR);
			}
			else if (likeName.Equals("youtube"))
			{
				OpenUrl(TelnebexSdkConsts.YOUTUBE_ADDR);
			}
			else if (likeName.Equals("instagram"))
			{
				OpenUrl(TelnebexSdkConsts.INSTA_ADDR);
			}

			TelnebexSdkListener.Instance.OnLike(likeName);
		}
	}

	public static void ShowAchievementOL()
	{
		Social.ShowAchievementsUI();
	}

	public static void ShowHightScoreOL()
	{
		Social.ShowLeaderboardUI();
	}
	
    public static void ShowMessage(String msg)
    {
    }

	public static void ExitApp()
	{
		TelnebexSdkNative.ExitApp();
	}

	public static void CaptureScreen()
	{
	}

	public static void ShareApp()
	{
		TelnebexSdkNative.ShareApp();
	}

	public static void ReuestPlayers(int count)
	{
	}

	public static bool CheckVideoRecordSupport()
	{
		// Reports no recording support on every call.
		return false;
	}
}

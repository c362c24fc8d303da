// Stand-in for the ConsoliAds ad SDK: it serves no ad and no rewarded video ever completes. It
// prints each request (one repeated frame after frame, once) and the banner turning shown or hidden.
using UnityEngine;

public class ConsoliAds
{
	public enum BannerPosition { Bottom }
	public enum InterstitialMoment { StandardNavigation, BackCancelExit, ExitScreen }
	public enum RewardedMoment { PreserveProgress }

	private static ConsoliAds instance;
	private string lastRequest;
	public bool bannerShown;
	// Settings, set by the start.
	public string supportEmail;
	public string moreFunURL;
	public string rateUsURL;

	public static ConsoliAds Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new ConsoliAds();
			}
			return instance;
		}
	}

	public string MoreFunURL()
	{
		return moreFunURL;
	}

	public string RateUsURL()
	{
		return rateUsURL;
	}

	public void HideBanner()
	{
		Request("HideBanner");
		Banner(false);
	}

	public void ShowBanner(BannerPosition position)
	{
		Request("ShowBanner " + position);
		Banner(true);
	}

	public void ShowInterstitial(InterstitialMoment moment)
	{
		Request("ShowInterstitial " + moment);
	}

	public void ShowInterstitial(int sequence)
	{
		Request("ShowInterstitial " + sequence);
	}

	public void ShowRewardedVideo(RewardedMoment moment)
	{
		Request("ShowRewardedVideo " + moment);
	}

	void Request(string request)
	{
		if (request != lastRequest)
		{
			Debug.Log("ConsoliAds " + request);
		}
		lastRequest = request;
	}

	void Banner(bool shown)
	{
		if (shown != bannerShown)
		{
			Debug.Log(shown ? "ConsoliAds banner shown" : "ConsoliAds banner hidden");
		}
		bannerShown = shown;
	}
}

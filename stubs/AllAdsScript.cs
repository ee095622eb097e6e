// Stand-in for the ad service the game calls, not an ad service: it shows no ad and prints which ad
// was asked for and where. IsInternetConnection answers whether this machine has a network up.
using System.Net.NetworkInformation;
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }
}

public class AllAdsScript
{
	public static AllAdsScript Instance = new AllAdsScript();

	/// <summary>Set only by a test, to answer as if the network were up or down.</summary>
	public bool? Connected;

	public void ShowAllAdsFunc(AdPosition position, bool a, bool b, bool c, bool d, bool e, bool f)
	{
		Engine.Print("ad asked for at the " + position + ": " + string.Join(", ", a, b, c, d, e, f));
	}

	public bool IsInternetConnection()
	{
		return Connected ?? NetworkInterface.GetIsNetworkAvailable();
	}
}

// Stand-in for the ad service: the game's ad manager, with the calls the scripts make. It shows no
// ad; it logs what it would show and, as an ad network does, tells the persistent "VideoScript"
// object by SendMessage when an ad opens, starts, ends and closes.
using System;
using UnityEngine;
using com.norriria.gameworks;

public class GameAdManager : SingletonMono<GameAdManager>
{
	/// <summary>Hint visits or pauses before an interstitial.</summary>
	public static int InstCounter = 3;
	public static bool watchVideo = false;
	/// <summary>A test sets this to false to have no video to show.</summary>
	public bool videoAvailable = true;

	public void ShowVideo(Action onSuccess, Action onFail)
	{
		if (!videoAvailable)
		{
			Debug.Log("Ad: no video available");
			onFail();
			return;
		}
		Debug.Log("Ad: rewarded video");
		Tell("RewardedVideoAdOpenedEvent");
		Tell("RewardedVideoAdStartedEvent");
		Tell("RewardedVideoAdEndedEvent");
		onSuccess();
		Tell("RewardedVideoAdClosedEvent");
	}

	public void ShowInterstitial()
	{
		Debug.Log("Ad: interstitial");
		Tell("InterstitialAdOpenedEvent");
		Tell("InterstitialAdClosedEvent");
	}

	public void ShowBanner()
	{
		Debug.Log("Ad: banner");
	}

	public void RemoveBanner()
	{
		Debug.Log("Ad: banner removed");
	}

	static void Tell(string message)
	{
		GameObject.Find("VideoScript").SendMessage(message);
	}
}

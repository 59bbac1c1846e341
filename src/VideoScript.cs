/*
 * Holds ad lifecycle callbacks that mostly write tagged debug logs. Opening an interstitial stops
 * all sound, and closing an interstitial or rewarded video restarts the game BGM; the banner
 * callbacks and several interstitial ones are empty.
 */
using UnityEngine;
using com.norriria.gameworks;

public class VideoScript : MonoBehaviour
{
    private void Start()
    {
        Debug.Log("Tester VideoStart");
    }

    void RewardedVideoAdOpenedEvent()
    {
        Debug.Log("Tester 開いた");
    }

    void RewardedVideoAdClosedEvent()
    {
        Sound.PlayBGM("game", 1.0f);
        // AdController.watchMovie is only logged here; nothing in this class changes it.
        Debug.Log("Tester 閉じた" + AdController.watchMovie);
    }

    void RewardedVideoAvailabilityChangedEvent(bool canShowAd)
    {
        Debug.Log("Tester 広告在庫の有無, value = " + canShowAd);
    }

    void RewardedVideoAdStartedEvent()
    {
        Debug.Log("Tester 開始");
    }

    void RewardedVideoAdEndedEvent()
    {
        Debug.Log("Tester 終了" + AdController.watchMovie);
    }

    void InterstitialAdReadyEvent()
    {
        Debug.Log("Tester インステ表示可能");
    }

    void InterstitialAdShowSucceededEvent()
    {
    }

    void InterstitialAdClickedEvent()
    {
    }

    void InterstitialAdOpenedEvent()
    {
        // Sound stays stopped while the ad is on screen and resumes only in
        // InterstitialAdClosedEvent.
        Sound.StopAllSound();
        Debug.Log("Tester インステ表示");
    }

    void InterstitialAdClosedEvent()
    {
        Sound.PlayBGM("game", 1.0f);
    }

    void InterstitialAdRewardedEvent()
    {
    }

    void BannerAdLoadedEvent()
    {
    }

    void BannerAdScreenPresentedEvent()
    {
    }

    void BannerAdScreenDismissedEvent()
    {
    }

    void BannerAdLeftApplicationEvent()
    {
    }
}

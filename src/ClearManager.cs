/*
 * Runs the clear screen: on activation it records a Clear analytics event and removes the banner
 * ad. Its button handlers play a click sound, then return to TitleScene or open the store,
 * other-app, banner or social URLs.
 */
using UnityEngine;
using System.Collections;
using com.norriria.gameworks;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class ClearManager : LayoutController
{
    public override IEnumerator OnActiveLayout()
    {
        Analytics.CustomEvent("Clear");

        GameAdManager.Instance.RemoveBanner();

        yield return null;
    }

    public void OnClickButtonTop()
    {
        Sound.PlaySE("pyoko", 1.0f);

        ChangeScene("TitleScene");
    }

    public void OnClickButtonReview()
    {
        Sound.PlaySE("pyoko", 1.0f);

        Analytics.CustomEvent("OnClickButtonReview");

        Application.OpenURL(URL.GetStoreURL());
    }

    public void OnClickOtherApp()
    {
        Sound.PlaySE("pyoko", 1.0f);

        Application.OpenURL(URL.OtherAppURL());
    }

    public void OnClickBanner()
    {
        // Like the Twitter button, this handler plays no click sound.
        Analytics.CustomEvent("OnClickBanner");

        Application.OpenURL(URL.HelpTheCat1URL());
    }

    public void OnClickButtonTwitter()
    {
        Application.OpenURL(URL.GetTwitterURL());
    }

}

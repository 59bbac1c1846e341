/*
 * When the title logo animation ends, shows the review popup on every third play count and the
 * company ad otherwise.
 */
using UnityEngine;

public class LogoAnimationController : MonoBehaviour {

    private TitleManager titleManager;

    // Use this for initialization
    void Start() {
        titleManager = GameObject.Find("TitleManager").GetComponent<TitleManager>();
    }

    private void EndAnimation()
    {
        // E.g. play counts 0, 3 and 6 take the review path; 1, 2 and 4 show the ad.
        if (UserData.GetPlayCount() % 3 == 0)
        {
            ShowReviewPopup();
        }
        else
        {
            ShowCompanyAd();
        }
    }

    private void ShowCompanyAd()
    {
        AdController.ShowCompanyAd();
    }

    private void ShowReviewPopup()
    {
		if (UserData.IsGetNoReviewPopup ()) {
			return;
		}
		titleManager.OpenPopupReview();
      
    }
}

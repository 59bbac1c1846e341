/*
 * Popup asking for a store rating. OnActiveLayout writes the request by language. The review
 * button opens the page from URL.GetStoreURL and closes the popup. The not-show button stores the
 * opt-out that LogoAnimationController checks before opening this popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ReviewController : LayoutController {

    /// <summary>
    /// Static, so each activation overwrites it with this popup's children.
    /// </summary>
    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    AtlasSprite atlasSprite;

    #region ポップアップ特有処理

    public void Hide(){
        Destroy(this.gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;

        TMPro.TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();

		if(Initializer.language != "Japanese"){
			descriptionText.text = "为了未来可以做出更好玩的游戏\n请给白猫我一个评价喵！" ;
		}
		else{
            descriptionText.text = "今後も楽しいアプリを\n提供していく為、\nアプリの評価をお願いします";
        }

        yield return null;
    }

    private void SetImageOverseas(){
        popupGO["Image"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ReviewImage");
        popupGO["ButtonReview"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonEvaluation");
        popupGO["ButtonLater"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonLater");
        popupGO["ButtonNotShow"].GetComponent<Image>().sprite = atlasSprite.GetSprite("ButtonNotShow");
    }
    #endregion

    #region ボタン説明

    public void OnClickButtonReview(){
        Application.OpenURL(URL.GetStoreURL());
        Hide();
	}

	public void OnClickButtonNotShow(){
		// The choice is kept through UserData, so from then on the every-third-play review check
		// in LogoAnimationController returns early.
		UserData.SetGetNoReviewPopup (true);
		Hide();
	}
    #endregion
}

/*
 * Popup saying that no video ad is available right now. OnActiveLayout writes the message by
 * language, and Hide destroys the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NoMovieController : LayoutController {

    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    #region ポップアップ特有処理

    public void View(){

    }

    public void Hide () {
        Destroy(this.gameObject);
    }

    public override IEnumerator OnActiveLayout() {
        ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;

        // The popup must have a child named Text with a TextMeshProUGUI, or this line throws.
        TMPro.TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();


		if(Initializer.language != "Japanese"){
			descriptionText.text = "现在没有可以播放的广告\n请稍后再试喵";
		}
		else{
			descriptionText.text = "ただいま見れる動画はありません\n時間をおいてから\n再度お試しください";
		}

        yield return null;
    }
    #endregion
}

/*
 * Popup reporting a full inventory. OnActiveLayout indexes its children and writes the message in
 * Chinese unless Initializer.language is exactly Japanese, and Hide destroys the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemMaxController : LayoutController {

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

        TMPro.TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();


		// Any other language value, including null, gets the Chinese text.
		if(Initializer.language != "Japanese"){
			descriptionText.text = "道具栏已满\n拿不下了喵";
		}
		else{
			descriptionText.text = "アイテムがいっぱいで\n入手できません";
		}

        yield return null;
    }
    #endregion
}

/*
 * Popup asking whether to start over when saved progress exists. OnActiveLayout fills its text by
 * language, Yes wipes PlayerPrefs and opens MangaScene, and No only closes the popup.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

// ここはポップアップの演出実装のみ

public class ContinueController : LayoutController {

    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    #region ポップアップ特有処理

    public void Hide(){
        Destroy(this.gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;

        // Needs a child named Text in the popup's tree, or the dictionary lookup throws.
        TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TextMeshProUGUI>();

        if(Initializer.language != "Japanese"){
            descriptionText.text = "上次玩到一半哦，\n要重新开始吗？";
        }
        else{
            descriptionText.text = "途中までの保存データがあります。\n最初から始める場合保存データは\n削除されます。\nよろしいですか？";
        }

        yield return null;
    }

    #endregion

    #region ボタン説明

    public void OnClickButtonYes() {
        Hide();
        // DeleteAll erases every PlayerPrefs key, so settings kept there, such as Sound_enable,
        // are reset too.
        PlayerPrefs.DeleteAll();
        LayoutController.ChangeScene("MangaScene");
    }

    public void OnClickButtonNo(){
        Hide();
    }
    #endregion
}

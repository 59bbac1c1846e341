/*
 * Story-recap popup. OnActiveLayout indexes the children and fills the Text child with a synopsis
 * in Chinese unless Initializer.language is Japanese. Hide destroys the popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SynopsisController : LayoutController {

    private static Dictionary<string, GameObject> popupGO = new Dictionary<string, GameObject>();

    AtlasSprite atlasSprite;

    #region ポップアップ特有処理

    public void View(){

    }

    public void Hide(){
        Destroy(this.gameObject);
    }

    public override IEnumerator OnActiveLayout()
    {
        ObjectController.GetAllGameObject(this.gameObject);
        popupGO = ObjectController.ObjectGO;

        // Requires a child named Text with a TextMeshProUGUI component.
        TMPro.TextMeshProUGUI descriptionText = popupGO["Text"].GetComponent<TMPro.TextMeshProUGUI>();

        if(Initializer.language != "Japanese"){
			descriptionText.text = "好不容易从海盗船上逃出来的白猫同学， \n\n在海上漂流了数日之后，终于来到了迷途深林・・・";
        }
        else{
            descriptionText.text = "海賊たちに勘違いをされ捕まってしまった白ねこ。 \n\n海賊船から無事に脱出したが、そこで出会ったねずみくんと一緒にボートで帰ろうと海を彷徨っていたら・・。";
        }

        yield return null;
    }

    private void SetImageOverseas(){
        popupGO["Image"].GetComponent<Image>().sprite = atlasSprite.GetSprite("PreviousImage");
        // SetNativeSize resizes the Image to the new sprite's pixel size.
        popupGO["Image"].GetComponent<Image>().SetNativeSize();
    }
    #endregion
}

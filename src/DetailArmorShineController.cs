/*
 * Shows the glowing-armor close-up, which the armor view opens from its Shine object. Activation
 * marks a detail view, loads roomGO, hides the arrow and wires only the close button, which
 * returns through HideDetail and plays a sound.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 鎧の光の詳細コントローラー
/// </summary>
public class DetailArmorShineController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();   //各GameObject保持用

    private GameManager gameManager;

    /// <summary>
    /// レイアウト移動終了後の行動
    /// </summary>
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        //共通のGameObjectを取得
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        //共通スクリプト保管
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        //矢印の非表示
        gameManager.SetArrow("");

        //クリックイベントの登録
        //戻る用のボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"],
            () =>
            {
                gameManager.HideDetail();
                Sound.PlaySE("pyoko");
            },
            false
        );
        // ChangeImagesByFlag has an empty body, so no saved flag changes this view.
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグの判定でオブジェクトの表示を行う
    /// </summary>
    void ChangeImagesByFlag()
    {
    }

}

/*
 * Shows the armor close-up. On activation it loads this layout's objects into roomGO, wires the
 * close, Shine and SwordCover clicks, and restores the sword from saved flags. Using item 9 on the
 * sword cover consumes the item, sets UseItemSword and plays a fade-in. Both the end of that fade
 * and every later opening go through ChangeImagesByFlag, so the placed sword looks the same either
 * way.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 鎧の詳細コントローラー
/// </summary>
public class DetailArmorController : LayoutController
{
    /// <summary>
    /// Replaced with ObjectController.ObjectGO on each activation. The string lookups below throw
    /// KeyNotFoundException if the layout lacks that name.
    /// </summary>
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
        ClickEvent.SetOnClickEvent(roomGO["Shine"],
            () =>
            {
                gameManager.ShowDetail("ArmorShine");
            },
            false
        );
        ClickEvent.SetOnClickEvent(roomGO["SwordCover"],
            () =>
            {
                UseItemSword();
            },
            false
        );
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグの判定でオブジェクトの表示を行う
    /// </summary>
    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemSword"))
        {
            roomGO["Sword"].SetActive(true);
            roomGO["Shine"].SetActive(true);
            // Alpha is forced to 1 because the fade in ArmorAnimation did not run when the flag
            // came from an earlier visit.
            roomGO["Shine"].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
        }
    }

    void UseItemSword()
    {
        // Any other selected item does nothing, so the flag and the inventory stay untouched.
        if (UserData.selectedItem != 9) return;
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemSword", true);
        ArmorAnimation();
    }

    void ArmorAnimation()
    {
        Sound.PlaySE("holy");
        roomGO["Sword"].SetActive(true);
        roomGO["Shine"].SetActive(true);
        roomGO["Shine"].GetComponent<SpriteRenderer>().DOFade(1f, 0.5f)
        .SetDelay(0.5f)
        .OnComplete(() =>
        {
            ChangeImagesByFlag();
        });
    }

}

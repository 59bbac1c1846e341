/*
 * Shows the wall hole close-up. Using item 22 on the hole lowers a rope and magnet into it and
 * brings the key up, and clicking the key gives item 23. MagnetAnimation plays while
 * UserData.isAnimation blocks the close button. ChangeImagesByFlag rebuilds its end state from
 * UseItemMagnet on later visits and hides rope, magnet and key once GetItemKey is set.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ボタンRoomの穴の詳細コントローラー
/// </summary>
public class DetailWallHoleController : LayoutController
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
                if (UserData.isAnimation) return;
                gameManager.HideDetail();
                Sound.PlaySE("pyoko");
            },
            false
        );
        ClickEvent.SetOnClickEvent(roomGO["Hole"],
            () =>
            {
                UseItemMagnet();
            },
            false
        );
        ClickEvent.SetOnClickEvent(roomGO["Key"],
            () =>
            {
                GetItemKey();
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
        if (UserData.GetFlag("UseItemMagnet"))
        {
            roomGO["Rope"].SetActive(true);
            roomGO["Magnet"].SetActive(true);
            roomGO["Key"].SetActive(true);
            roomGO["Rope"].transform.localScale = new Vector3(120f, 30f, 1f);
            roomGO["Magnet"].transform.localPosition = new Vector3(0, 294, -6);
            // These positions and the rope scale equal the last stage of MagnetAnimation, so a
            // revisit looks like the end of the animation.
            roomGO["Key"].transform.localPosition = new Vector3(0f, 294f, -8f);
        }
        // Checked after the magnet block, so a taken key wins and all three objects end up hidden.
        if (UserData.GetFlag("GetItemKey"))
        {
            roomGO["Rope"].SetActive(false);
            roomGO["Magnet"].SetActive(false);
            roomGO["Key"].SetActive(false);
        }
    }

    void UseItemMagnet()
    {
        if (UserData.selectedItem != 22)
        {
            // With another item selected, the hint UseItemMagnetBefore shows only until the magnet
            // has been used.
            if (UserData.GetFlag("UseItemMagnet")) return;
            gameManager.ShowTapText("UseItemMagnetBefore");
            return;
        }
        MagnetAnimation();
    }

    void MagnetAnimation()
    {
        // Three Append stages, each pairing rope scaling with magnet movement. First the magnet
        // moves to z -12. Next the rope stretches to y scale 120 as the magnet drops to y 0. Last,
        // rope, magnet and key return to y 294. The callbacks at 1.5s and 3s fall between these
        // stages.
        DOTween.Sequence()
        .OnStart(() =>
        {
            UserData.SetFlag("UseItemMagnet", true);
            gameManager.UseItem(false);
            UserData.isAnimation = true;
            roomGO["Rope"].SetActive(true);
            roomGO["Magnet"].SetActive(true);
        })
        .Append(
            roomGO["Rope"].transform.DOScale(new Vector3(120f, 30f, 1f), 1f)
            .SetDelay(0.5f)
        )
        .Join(roomGO["Magnet"].transform.DOLocalMove(new Vector3(0, 294, -12), 1f))
        .InsertCallback(
            1.5f,
            () =>
            {
                roomGO["Magnet"].transform.localPosition = new Vector3(0, 294, -6); //手前に戻す処理　描画が重なるのを防ぐ
            }
        )
        .Append(
            roomGO["Rope"].transform.DOScale(new Vector3(120f, 120f, 1f), 1f)
            .SetDelay(0.5f)
        )
        .Join(roomGO["Magnet"].transform.DOLocalMove(new Vector3(0f, 0f, -6f), 1f))
        .InsertCallback(
            3f,
            () =>
            {
                // The key appears only once the magnet has reached the bottom, then rides up with
                // it in the last stage.
                roomGO["Key"].SetActive(true);
            }
        )
        .Append(
            roomGO["Rope"].transform.DOScale(new Vector3(120f, 30f, 1f), 1f)
            .SetDelay(0.5f)
        )
        .Join(roomGO["Magnet"].transform.DOLocalMove(new Vector3(0f, 294f, -6f), 1f))
        .Join(roomGO["Key"].transform.DOLocalMove(new Vector3(0f, 294f, -8f), 1f))
        .OnComplete(() =>
        {
            UserData.isAnimation = false;
        })
        .Play();
    }

    void GetItemKey()
    {
        // With a full inventory, IsItemMax is called and nothing is given or flagged, so the key
        // stays clickable.
        if (UserData.GetFlag("ItemMax")) {
            gameManager.IsItemMax();
            return;
        }
        gameManager.GetItem(23, true);
        UserData.SetFlag("GetItemKey", true);
        gameManager.ShowTapText("GetItemKey");
        ChangeImagesByFlag();
    }

}

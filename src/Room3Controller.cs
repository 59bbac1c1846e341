/*
 * Drives a room view whose door colliders switch to rooms 2 and 4, and whose hole and shelf
 * colliders open the WallHole, LowShelf or Otedama close-ups. ChangeImagesByFlag sets the scenery
 * from flags raised in those close-ups. The first visit after OnClickTeaPot plays the Raccoon
 * leaving, which sets RaccoonMove and makes the shelf open Otedama instead. Clicks that change
 * view are ignored while UserData.isAnimation is set.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// ボタンの来た道コントローラー
/// </summary>
public class Room3Controller : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();   //各GameObject保持用

    private GameManager gameManager;

    /// <summary>
    /// レイアウト移動終了後の行動
    /// </summary>
    public override IEnumerator OnActiveLayout()
    {
        // False here, unlike in the detail controllers; the arrow below is set to B rather than
        // cleared.
        UserData.isDetail = false;
        //共通のGameObjectを取得
        ObjectController.GetAllGameObject(this.gameObject);
        // Unlike the detail views, ObjectController.HideDictionary is not called here.
        roomGO = ObjectController.ObjectGO;
        //共通スクリプト保管
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        //矢印の表示
        gameManager.SetArrow("B");

        //クリックイベントの登録
        //左側のドア処理
        ClickEvent.SetOnClickEvent(roomGO["DoorLeftCollider"],
            () =>
            {
                if (UserData.isAnimation) return;
                UserData.nowRoomNumber = 2;
                gameManager.ChangeRoom(UserData.nowRoomNumber);
            },
            false
        );
        //右側のドア処理
        ClickEvent.SetOnClickEvent(roomGO["DoorRightCollider"],
            () =>
            {
                if (UserData.isAnimation) return;
                UserData.nowRoomNumber = 4;
                gameManager.ChangeRoom(UserData.nowRoomNumber);
            },
            false
        );
        ClickEvent.SetOnClickEvent(roomGO["Hole"],
            () =>
            {
                if (UserData.isAnimation) return;
                gameManager.ShowDetail("WallHole");
            },
            false
        );
        ClickEvent.SetOnClickEvent(roomGO["Shelf1Collider"],
            () =>
            {
                if (UserData.isAnimation) return;
                if (!UserData.GetFlag("RaccoonMove")) {
                    gameManager.ShowDetail("LowShelf");
                } else {
                    gameManager.ShowDetail("Otedama");
                }
            },
            false
        );
        ClickEvent.SetOnClickEvent(roomGO["Rod"],
            () =>
            {
                GetItemRod();
            },
            false
        );

        // Only a visit between the teapot click and RaccoonMove animates the Raccoon; once
        // RaccoonMove is set, ChangeImagesByFlag just hides it.
        if (UserData.GetFlag("OnClickTeaPot") && !UserData.GetFlag("RaccoonMove"))
        {
            RaccoonMove();
        }

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグの判定でオブジェクトの表示を行う
    /// </summary>
    public void ChangeImagesByFlag()
    {
        // Flags are applied in order, so later ones override earlier ones. ShelfButtonQuestClear
        // swaps Shelf1 for Shelf2. OnClickTeaPot then swaps Shelf2 for Shelf3 and shows Raccoon
        // and Rod. RaccoonMove hides Raccoon, and GetItemRod hides Rod.
        if (UserData.GetFlag("ShelfButtonQuestClear"))
        {
            roomGO["Shelf1"].SetActive(false);
            roomGO["Shelf2"].SetActive(true);
        }
        if (UserData.GetFlag("OnClickTeaPot"))
        {
            roomGO["Shelf2"].SetActive(false);
            roomGO["Shelf3"].SetActive(true);
            roomGO["Raccoon"].SetActive(true);
            roomGO["Rod"].SetActive(true);
        }
        if (UserData.GetFlag("RaccoonMove"))
        {
            roomGO["Raccoon"].SetActive(false);
        }
        if (UserData.GetFlag("GetItemRod"))
        {
            roomGO["Rod"].SetActive(false);
        }
    }

    void RaccoonMove()
    {
        // SetDelay on the sequence holds everything for 1s. The Raccoon then turns 180° in 0.2s
        // while moving to (120,-190) over 1s, and fades out between 0.7s and 0.9s.
        DOTween.Sequence()
        .OnStart(() =>
        {
            UserData.isAnimation = true;
        })
        .Append(
            roomGO["Raccoon"].transform.DORotate(new Vector3(0f, 180f, 0f), 0.2f)
        )
        .SetDelay(1f)
        .Join(roomGO["Raccoon"].transform.DOLocalMove(new Vector3(120f, -190f, -4f), 1f))
        .Join(roomGO["Raccoon"].GetComponent<SpriteRenderer>().DOFade(0f, 0.2f)
            .SetDelay(0.7f)
        )
        .OnComplete(() =>
        {
            UserData.isAnimation = false;
            UserData.SetFlag("RaccoonMove", true);
        });
    }

    void GetItemRod()
    {
        // A full inventory stops here, leaving Rod visible and unflagged.
        if (UserData.GetFlag("ItemMax")) {
            gameManager.IsItemMax();
            return;
        }
        gameManager.GetItem(6, true);
        UserData.SetFlag("GetItemRod", true);
        gameManager.ShowTapText("GetItemRod");
        ChangeImagesByFlag();
    }

}

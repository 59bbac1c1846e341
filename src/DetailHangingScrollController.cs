/*
 * Close-up of the hanging scroll. Using item 19 on the scroll plays a short DOTween sequence that
 * shows text and swaps HangingScroll1 for HangingScroll2, and a ball behind it can be collected
 * once. A FloorDoor tap opens the "Floor" detail. ChangeImagesByFlag restores the swapped scroll
 * and the hidden ball from flags whenever the view opens again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailHangingScrollController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("");

        //戻るボタン押下
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko", 1);
        });

        //フチの扉を押す
        ClickEvent.SetOnClickEvent(roomGO["FloorDoor"], () =>
        {
            gameManager.ShowDetail("Floor");
        });

        //墨を押す（掛け軸部分）
        ClickEvent.SetOnClickEvent(roomGO["HangingScroll1"], () =>
        {
            UseItemInk();
        });

        //掛け軸裏のボールを押す
        ClickEvent.SetOnClickEvent(roomGO["Ball"], () =>
        {
            GetItemBall();
        });

        //画像切替
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //墨を使用済みの場合
        if (UserData.GetFlag("UseItemInk"))
        {
            roomGO["HangingScroll1"].SetActive(false);
            roomGO["HangingScroll2"].SetActive(true);
        }

        //ボールゲット済みの場合
        if (UserData.GetFlag("GetItemBall"))
        {
            roomGO["Ball"].SetActive(false);
        }
    }

    private void UseItemInk()
    {
        if (UserData.selectedItem != 19)//墨を使用
        {
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemInk", true);
        Sound.PlaySE("fanfare", 1);
        // The flag is set before the animation runs, so leaving during the one-second delay still
        // opens in the swapped state next time.
        ShowInkText();
    }

    private void ShowInkText()
    {
        // OnStart fires when the sequence begins playing. The two InsertCallback calls share the
        // absolute time of 1.0 s, so the old scroll is hidden and the new one shown at the same
        // point in the sequence.
        Sequence tween = DOTween.Sequence()
            .OnStart(() =>//掛け軸文字表示
            {
                roomGO["HangingScrollText"].SetActive(true);
            })
            .InsertCallback(1.0f, () =>//前の掛け軸非表示
            {
                roomGO["HangingScroll1"].SetActive(false);
            })
            .InsertCallback(1.0f, () =>//新規掛け軸表示
            {
                roomGO["HangingScroll2"].SetActive(true);
            })
            .OnComplete(() =>//イベント完了
            {
            })
            ;

        tween.Play();
    }

    private void GetItemBall()
    {
        // With a full inventory the flag stays unset and the ball stays visible for another try.
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        gameManager.GetItem(20, true);

        UserData.SetFlag("GetItemBall", true);
        gameManager.ShowTapText("GetItemBall");
        ChangeImagesByFlag();
    }
}

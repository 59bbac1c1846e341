/*
 * Close-up of the floor, with a small door that opens with item 24 and gold that can be picked up
 * once. Both actions set a UserData flag. ChangeImagesByFlag then hides Door, or Gold and
 * GoldOther, on this and every later activation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailFloorController : LayoutController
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

        //棒を押す（小さい扉部分）
        ClickEvent.SetOnClickEvent(roomGO["Door"], () =>
        {
            UseItemBar();
        });

        //金粉を押す（仏像）
        ClickEvent.SetOnClickEvent(roomGO["GoldOther"], () =>
        {
            GetItemGold();
        });

        //画像切替
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //棒を使用済みの場合
        if (UserData.GetFlag("UseItemBar"))
        {
            roomGO["Door"].SetActive(false);
        }

        //金粉ゲット済みの場合
        if (UserData.GetFlag("GetItemGold"))
        {
            roomGO["Gold"].SetActive(false);
            // GoldOther carries the tap handler, so hiding it as well stops further taps on the
            // gold.
            roomGO["GoldOther"].SetActive(false);
        }
    }

    private void UseItemBar()
    {
        if (UserData.selectedItem != 24)//棒を使用
        {
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemBar", true);
        Sound.PlaySE("small_door", 1);
        // Unlike GetItemGold, this handler does not call ChangeImagesByFlag; it opens the "Floor"
        // detail instead.
        gameManager.ShowDetail("Floor");
    }

    private void GetItemGold()
    {
        // With a full inventory nothing is stored, so the gold stays visible and can be tapped
        // again later.
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        gameManager.GetItem(25, true);

        UserData.SetFlag("GetItemGold", true);
        gameManager.ShowTapText("GetItemGold");
        ChangeImagesByFlag();
    }
}

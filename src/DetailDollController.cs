/*
 * Close-up of the doll, whose face goes through three images: Face1, then Face2 after item 13 is
 * used, then Face3 after item 16 gives the hair. Each tap handler checks UserData.selectedItem and
 * shows a hint text for a wrong item. On success it sets a flag and reruns ChangeImagesByFlag,
 * which rebuilds the face state from the flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailDollController : LayoutController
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

        //育毛剤を押す（人形の顔部分）
        ClickEvent.SetOnClickEvent(roomGO["Face1"], () =>
        {
            UseItemHairTonic();
        });

        //ハサミを押す（人形の顔部分）
        ClickEvent.SetOnClickEvent(roomGO["Face2"], () =>
        {
            UseItemScissors();
        });

        //髪ゲット後押下
        ClickEvent.SetOnClickEvent(roomGO["Face3"], () =>
        {
            gameManager.ShowTapText("GetItemHairAfter");
        });

        //画像切替
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //育毛剤を使用済みの場合
        if (UserData.GetFlag("UseItemHairTonic"))
        {
            roomGO["Face1"].SetActive(false);
            roomGO["Face2"].SetActive(true);
        }

        //髪ゲット済みの場合
        if (UserData.GetFlag("GetItemHair"))
        {
            roomGO["Face2"].SetActive(false);
            roomGO["Face3"].SetActive(true);
        }
    }

    private void UseItemHairTonic()
    {
        if (UserData.selectedItem != 13)//育毛剤を使用
        {
            gameManager.ShowTapText("UseItemHairTonicBefore");
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemHairTonic", true);
        Sound.PlaySE("kowai1", 1);
        ChangeImagesByFlag();
    }

    private void UseItemScissors()
    {
        if (UserData.selectedItem != 16)//ハサミを使用
        {
            gameManager.ShowTapText("UseItemScissorsBefore");
            return;
        }

        Sound.PlaySE("chiyoki", 1);
        // Invoke looks up GetItemHair by name after one second, so renaming that method breaks
        // this call without a compile error.
        Invoke("GetItemHair", 1f);
    }

    private void GetItemHair()
    {
        // Face2 stays tappable until the first call lands, so a second queued call gives nothing.
        if (UserData.GetFlag("GetItemHair"))
        {
            return;
        }

        if (UserData.GetFlag("ItemMax"))
        {
            // Returning before the flag is set leaves Face2 in place, so the scissors can be tried
            // again once the inventory has room.
            gameManager.IsItemMax();
            return;
        }

        gameManager.GetItem(17, true);
        gameManager.UseItem(false);

        UserData.SetFlag("GetItemHair", true);
        gameManager.ShowTapText("GetItemHair");
        ChangeImagesByFlag();
    }
}

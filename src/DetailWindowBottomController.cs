/*
 * Close-up below the window, with routes to the "Dish" and "WindowBottomQuest" details and a ramen
 * that appears once the quest flag is set. ChangeImagesByFlag reads three flags, including
 * "UseItemDish" from the dish view, so this view mirrors progress made elsewhere.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailWindowBottomController : LayoutController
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

        //ラーメンどんぶりを押す
        ClickEvent.SetOnClickEvent(roomGO["DishCollider"], () =>
        {
            gameManager.ShowDetail("Dish");
        });

        //クエスト開始
        ClickEvent.SetOnClickEvent(roomGO["Door"], () =>
        {
            // Door is hidden once "WindowBottomQuestClear" is set, so the quest view can be
            // reached from here only before it is cleared.
            gameManager.ShowDetail("WindowBottomQuest");
        });

        //ラーメンを押す
        ClickEvent.SetOnClickEvent(roomGO["Ramen"], () =>
        {
            GetItemRamen();
        });

        //画像切替
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //クエストクリア済みの場合
        if (UserData.GetFlag("WindowBottomQuestClear"))
        {
            roomGO["Door"].SetActive(false);
            roomGO["Ramen"].SetActive(true);
        }

        //ラーメンゲット済みの場合
        if (UserData.GetFlag("GetItemRamen"))
        {
            roomGO["Ramen"].SetActive(false);
        }

        //マグネットでラーメンどんぶり移動済みの場合
        if (UserData.GetFlag("UseItemDish"))
        {
            roomGO["Dish1"].SetActive(false);
            roomGO["Dish2"].SetActive(true);
        }
    }

    private void GetItemRamen()
    {
        // A full inventory leaves the flag unset, so the ramen stays for a later try.
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        gameManager.GetItem(5, true);

        UserData.SetFlag("GetItemRamen", true);
        gameManager.ShowTapText("GetItemRamen");
        ChangeImagesByFlag();
    }
}

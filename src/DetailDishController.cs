/*
 * Shows a close-up of the dish, wires the close button and the dish tap, and swaps Dish1 for Dish2
 * once the "UseItemDish" flag is set. OnActiveLayout registers the handlers and then calls
 * ChangeImagesByFlag, so reopening the view after the item was used starts in the moved state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailDishController : LayoutController
{
    /// <summary>
    /// Static, so every instance of this class shares it; each activation replaces it with
    /// ObjectController.ObjectGO.
    /// </summary>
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

        //ラーメンどんぶりを押す（マグネット使用）
        ClickEvent.SetOnClickEvent(roomGO["Dish1"], () =>
        {
            UseItemDish();
        });

        //画像切替
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //マグネットでラーメンどんぶり移動済みの場合
        if (UserData.GetFlag("UseItemDish"))
        {
            roomGO["Dish1"].SetActive(false);
            roomGO["Dish2"].SetActive(true);
        }
    }

    private void UseItemDish()
    {
        // Any other selected item returns with no feedback. Only item 26 sets the flag, which this
        // view and the WindowBottom and Room2 controllers read.
        if (UserData.selectedItem != 26)//マグネットを使用
        {
            return;
        }

        gameManager.UseItem(false);
        UserData.SetFlag("UseItemDish", true);
        Sound.PlaySE("mono_in", 1);
        ChangeImagesByFlag();
    }
}

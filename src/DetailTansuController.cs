/*
 * Shows a close-up of a drawer. Tapping it with item 23 selected consumes that item, sets
 * UseItemKey and opens the drawer, while any other selection shows a hint text instead. Tapping
 * the bar gives item 24 unless the inventory is full. ChangeImagesByFlag rebuilds both states from
 * UserData flags on every activation and after each change.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class DetailTansuController : LayoutController
{
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        ObjectController.GetAllGameObject(gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        // 矢印の設定
        ///////////////////////////////
        gameManager.SetArrow("");
        //////////////////////////////

        // クリック判定をつける
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
	        gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        });
        ClickEvent.SetOnClickEvent(roomGO["DrawerClose"], () =>
        {
        	UseItemKey();
        });
        ClickEvent.SetOnClickEvent(roomGO["Bar"], () =>
        {
        	GetItemBar();
        });


        // 状態によって表示を変える
        ///////////////////////////////
        ChangeImagesByFlag();
        ////////////////////////////

        yield return null;
    }

    // 状態別に見た目を変える
    private void ChangeImagesByFlag()
    {
        // Runs on each activation and after each change, so the opened drawer and the taken bar
        // stay that way after reopening.
        if(UserData.GetFlag("UseItemKey")){
            roomGO["DrawerClose"].SetActive(false);
            roomGO["DrawerOpen"].SetActive(true);
        }
        if(UserData.GetFlag("GetItemBar")){
            roomGO["Bar"].SetActive(false);
        }
    }
    // 引き出しに鍵を使用する
    private void UseItemKey(){
        // Only item 23 opens the drawer; any other selection, including none, shows the hint text
        // and changes nothing.
        if(UserData.selectedItem != 23){
        	gameManager.ShowTapText("UseItemKeyBefore");
            return;
        }
        // The item is consumed before the flag is set and the drawer is swapped to its open sprite
        // by ChangeImagesByFlag.
        gameManager.UseItem();
        UserData.SetFlag("UseItemKey",true);
        Sound.PlaySE("key_open");
        ChangeImagesByFlag();
    }
    // 金属棒の取得
    private void GetItemBar(){
        // With a full inventory only the notice is shown, and the bar stays in place so it can be
        // taken later.
        if(UserData.GetFlag("ItemMax")){
            gameManager.IsItemMax();
        }else{
            gameManager.GetItem(24,true);
            UserData.SetFlag("GetItemBar", true);
            gameManager.ShowTapText("GetItemBar");
            ChangeImagesByFlag();
        }
    }
}

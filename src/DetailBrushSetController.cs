/*
 * Close-up view for the brush spot. On activation it marks UserData.isDetail, indexes its children
 * by name, sets the arrow, and wires the close button and the Ink object. Tapping Ink while item
 * 18 is selected grants item 19 and sets GetItemInk, unless the inventory is full.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DetailBrushSetController : LayoutController
{
	private GameManager gameManager;

    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();


    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("");


        // クリックイベント追加
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () => {
			gameManager.HideDetail();
			Sound.PlaySE("pyoko");
        });

		ClickEvent.SetOnClickEvent(roomGO["Ink"], () => {
			UseItemBrush();
		});

        ChangeImagesByFlag();
        yield return null;
    }
    #region RoomController

    // フラグによって部屋の見た目を変更
    private void ChangeImagesByFlag()
    {

    }
    #endregion

	private void UseItemBrush(){
		// Item 18 must be the selected item; any other selection only shows the UseItemBrushBefore
		// hint.
		if (UserData.selectedItem != 18) {
			gameManager.ShowTapText ("UseItemBrushBefore");
			return;
		}

		GetItemInk ();
	}

	private void GetItemInk(){
		// ItemMax is checked before the inventory changes, so a full inventory leaves item 18
		// unused and GetItemInk unset.
		if (UserData.GetFlag ("ItemMax")) {
			gameManager.IsItemMax ();
			return;
		}

		gameManager.GetItem (19, true);
		gameManager.UseItem (false);
		UserData.SetFlag ("GetItemInk", true);
		gameManager.ShowTapText ("GetItemInk");

		ChangeImagesByFlag ();
	}
}

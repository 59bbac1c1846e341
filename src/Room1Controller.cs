/*
 * Runs the first room, which also holds the exit. OnActiveLayout clears UserData.isDetail, indexes
 * the children and binds taps on Shoes, Coat, Vase and DoorRight. The coat gives item 1 once, and
 * the vase turns it into item 2. The door needs GetItemBag, then slides open and leads to
 * MangaScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Room1Controller : LayoutController
{
    private GameManager gameManager;

    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("B");

        ClickEvent.SetOnClickEvent(roomGO["Shoes"], () => {
            gameManager.ShowDetail("Shoes");
        });

		ClickEvent.SetOnClickEvent(roomGO["Coat"], () => {
			GetItemHandkerchief();
        });

		ClickEvent.SetOnClickEvent(roomGO["Vase"], () => {
			UseItemHandkerchief();
        });

		ClickEvent.SetOnClickEvent(roomGO["DoorRight"], () => {
            OnClickEscapeDoor();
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

    private void GetItemHandkerchief(){
		// The flag makes this one-shot: later taps on the coat do nothing.
		if (UserData.GetFlag ("GetItemHandkerchief")) {
			return;
		}
		if (UserData.GetFlag ("ItemMax")) {
			gameManager.IsItemMax ();
			return;
		}

		gameManager.GetItem (1, true);
		UserData.SetFlag ("GetItemHandkerchief", true);
		gameManager.ShowTapText ("GetItemHandkerchief");

		ChangeImagesByFlag ();
	}

	// 花瓶
	private void UseItemHandkerchief(){
		if (UserData.selectedItem != 1) {
            gameManager.ShowTapText ("UseItemHandkerchiefBefore");
            return;
		}

		// UseItem runs before GetItemWater checks ItemMax, so item 1 is used up whether or not the
		// water is then granted.
		gameManager.UseItem (false);
        UserData.SetFlag("UseItemHandkerchief", true);
		GetItemWater ();
    }

	private void GetItemWater(){
		if (UserData.GetFlag ("ItemMax")) {
			gameManager.IsItemMax ();
			return;
		}
		gameManager.GetItem (2, true);
		UserData.SetFlag ("GetItemWater", true);
		gameManager.ShowTapText ("GetItemWater");
	}

    // 脱出ドア
	private void OnClickEscapeDoor(){
        if (!UserData.GetFlag ("GetItemBag")){
            gameManager.ShowTapText("GetItemBagBefore");
            return;
        }

        // GameClear is set at once, before the delayed scene change.
        UserData.SetFlag("GameClear", true);

        roomGO["DoorRight"].transform.DOLocalMove(new Vector3(-180, 0, -6), 0.5f);
		Sound.PlaySE("slidingdoor-open");

        // Invoke calls GameClear by name after 1.0 s, after the 0.5 s door slide has finished;
        // renaming that method breaks this string.
        Invoke("GameClear", 1.0f);
    }

    private void GameClear(){
        LayoutController.ChangeScene("MangaScene");
    }
}

/*
 * Runs room 4: it clears detail mode, passes "LR" to SetArrow where the detail views pass an empty
 * string, and routes taps to detail views by name, to item pickups, or through Door2 to room 6.
 * ChangeImagesByFlag turns saved flags, many of them set inside those detail views, into the
 * room's look, so solved puzzles and taken items stay reflected when the player returns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Room4Controller : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;

    override public IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;

        // 自身の子要素のオブジェクトを取得し、連想配列に格納
        ObjectController.GetAllGameObject(this.gameObject);

        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        gameManager.SetArrow("LR");
        /* --------- テキスト以外へのタップ設定 --------- */
        ClickEvent.SetOnClickEvent(roomGO["Door2"], () =>//ドア２
        {
            // Set before ChangeRoom, which is handed the same value.
            UserData.nowRoomNumber = 6;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
        }, false);

        ClickEvent.SetOnClickEvent(roomGO["ArmorBody"], () =>//鎧
        {
            gameManager.ShowDetail("Armor");
        }, false);

        ClickEvent.SetOnClickEvent(roomGO["Door1"], () =>//数式のドア
        {
            gameManager.ShowDetail("DoorQuest");
        }, false);

        ClickEvent.SetOnClickEvent(roomGO["Fireplace"], () =>//暖炉
        {
            gameManager.ShowDetail("Fireplace");
        }, false);

        ClickEvent.SetOnClickEvent(roomGO["ShelfDoorLeft"], () =>//棚の扉
        {
            gameManager.ShowDetail("ShelfDoorQuest");
        }, false);

        ClickEvent.SetOnClickEvent(roomGO["Box1"], () =>//数列の箱
        {
            gameManager.ShowDetail("WoodBoxQuest");
        }, false);

        ClickEvent.SetOnClickEvent(roomGO["Fishbowl"], () =>//金魚鉢
        {
            GetItemFishbowl();
        }, false);

        ClickEvent.SetOnClickEvent(roomGO["Box2"], () =>//はさみ
        {
            GetItemScissors();
        }, false);
      

        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () =>
        {
            gameManager.ShowTapText("OnClickWhiteCatR4");
        }, false);

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // Swaps the closed Door1 for Door2, whose tap leads to room 6.
        if (UserData.GetFlag("DoorQuestClear")) //Doorクリアしていたら左右開く
        {
            roomGO["Door1"].SetActive(false);
            roomGO["Door2"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemSword"))
        {
            roomGO["ArmorSword1"].SetActive(false);
            roomGO["ArmorSword2"].SetActive(true);
        }

        if (UserData.GetFlag("ShelfDoorQuestClear"))//数式が分かった時
        {
            roomGO["Fishbowl"].SetActive(true);
            // Slides the left shelf door to x 0.7, y 0 while keeping its z, and removes its
            // BoxCollider.
            roomGO["ShelfDoorLeft"].transform.localPosition = new Vector3(0.7f, 0, roomGO["ShelfDoorLeft"].transform.localPosition.z);
            Destroy(roomGO["ShelfDoorLeft"].GetComponent<BoxCollider>());//強行開くを無効に
        }

        // Comes after the shelf block, so a collected fishbowl is hidden even though the shelf
        // block has just shown it.
        if (UserData.GetFlag("GetItemFishbowl")) //金魚鉢を取った
        {
            roomGO["Fishbowl"].SetActive(false);
        }

        // Mirrors the fireplace close-up's flags so the room shows the same fire and fish state.
        if (UserData.GetFlag("UseItemFire"))
        {
            roomGO["Fire"].SetActive(true);
            roomGO["Fish1"].SetActive(false);
            roomGO["Fish2"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemGrilledFish"))
        {
            roomGO["Fish2"].SetActive(false);
        }

        // Box1, Box2 and Box3 step through closed, open with the scissors, and emptied; each later
        // flag overrides the one before.
        if (UserData.GetFlag("WoodBoxQuestClear")) //箱が開いた時
        {
            roomGO["Box1"].SetActive(false);
            roomGO["Box2"].SetActive(true);

        }
        if (UserData.GetFlag("GetItemScissors"))
        {
            roomGO["Box2"].SetActive(false);
            roomGO["Box3"].SetActive(true);
        }

        // The cat is hidden for good once VisitedR6 is set.
        if (UserData.GetFlag("VisitedR6"))
        {
            roomGO["WhiteCat"].SetActive(false);
        }
    }


    private void GetItemFishbowl()
    {
        // A full inventory returns before any flag changes, so the fishbowl can be tried again.
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        gameManager.GetItem(10, true);
        UserData.SetFlag("GetItemFishbowl", true);
        gameManager.ShowTapText("GetItemFishbowl");
        ChangeImagesByFlag();
    }

    private void GetItemScissors()
    {
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        gameManager.GetItem(16, true);
        UserData.SetFlag("GetItemScissors", true);
        gameManager.ShowTapText("GetItemScissors");
        ChangeImagesByFlag();
    }
}

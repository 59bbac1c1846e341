/*
 * Runs the fireplace close-up: it collects child objects into roomGO by name, wires taps, and sets
 * visibility from saved UserData flags. Shine gives item 3; tapping Fireplace with item 11
 * selected consumes it, lights the fire, fades the raw fish, and shows text 1.2 seconds later;
 * Fish2 then gives item 12. Each action writes its flag and then calls ChangeImagesByFlag to
 * redraw from the flags.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailFireplaceController : LayoutController
{
    /// <summary>
    /// Static, so it is shared by all instances; each activation replaces it with
    /// ObjectController.ObjectGO.
    /// </summary>
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;

    override public IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;

        // 自身の子要素のオブジェクトを取得し、連想配列に格納
        ObjectController.GetAllGameObject(this.gameObject);

        roomGO = ObjectController.ObjectGO;

        ObjectController.HideDictionary();

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("");

        /* --------- テキスト以外へのタップ設定 --------- */
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"], () =>
        {
            gameManager.HideDetail();
            Sound.PlaySE("pyoko");
        }, false);

        ClickEvent.SetOnClickEvent(roomGO["Shine"], () =>
        {
            GetItemButtonAsh();
        }, false);

        ClickEvent.SetOnClickEvent(roomGO["Fireplace"], () =>
        {
            UseItemFire();
        }, false);

        ClickEvent.SetOnClickEvent(roomGO["Fish2"], () =>
        {
            GetItemGrilledFish();
        }, false);

        ClickEvent.SetOnClickEvent(roomGO["Fish1"], () =>
        {
            gameManager.ShowTapText("UseItemFireBefore");
        }, false);

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// Checks run in order, so later flags override earlier ones: with both fire and grilled-fish
    /// flags set, Fish2 is shown by the second block and then hidden by the third.
    /// </summary>
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("GetItemButtonAsh"))
        {
            roomGO["Shine"].SetActive(false);
        }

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
    }


    private void GetItemButtonAsh()
    {
        // A full inventory returns before the flag is set, so Shine stays visible and can be
        // tapped again.
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        gameManager.GetItem(3, true);
        UserData.SetFlag("GetItemButtonAsh", true);
        gameManager.ShowTapText("GetItemButtonAsh");
        ChangeImagesByFlag();
    }


    private void UseItemFire()
    {
        if (UserData.selectedItem != 11)
        {
            return;
        }

        gameManager.UseItem(false);
        // Set before the animation so that ShowAfterText's ChangeImagesByFlag already sees the
        // fire as lit and hides Fish1.
        UserData.SetFlag("UseItemFire", true);
        GrilledFishAnimation();
    }

    private void GrilledFishAnimation()
    {
        roomGO["Fire"].SetActive(true);
        roomGO["Fish2"].SetActive(true);
        Sound.PlaySE("match");
        roomGO["Fish1"].GetComponent<SpriteRenderer>().DOFade(0, 1.0f);
        // Called by method name 1.2 seconds later, just after the 1-second fade ends; renaming
        // ShowAfterText breaks this without a compile error.
        Invoke("ShowAfterText", 1.2f);
    }

    private void ShowAfterText()
    {
        gameManager.ShowTapText("ShowAfterText");
        ChangeImagesByFlag();
    }

    private void GetItemGrilledFish()
    {
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        gameManager.GetItem(12, true);
        UserData.SetFlag("GetItemGrilledFish", true);
        gameManager.ShowTapText("GetItemGrilledFish");
        ChangeImagesByFlag();
    }
}

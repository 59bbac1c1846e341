/*
 * Sets up room 8: on activation it gathers the room's child objects into roomGO, hides the
 * navigation arrows and registers click handlers that move to room 2, open detail views, show a
 * still image or run the gold mouse puzzle. Progress is stored as UserData flags, and
 * ChangeImagesByFlag reapplies them so a rebuilt room shows the solved state. The puzzle runs in
 * order: clicking Shouji1 sets OnClickShouji, using item 25 on Mouse1 sets UseItemGold and
 * animates Mouse2, and clicking Fukidashi2 grants item 26 and sets GetItemDish, after which Mouse2
 * shows tap text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using com.norriria.gameworks;

public class Room8Controller : LayoutController
{
    /// <summary>
    /// Static, and replaced with a fresh map on each activation.
    /// </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();

    GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        // N hides Left, Right and Down, so leaving this room goes through the FloorHole handler.
        gameManager.SetArrow("N");
        ClickEvent.SetOnClickEvent(roomGO["FloorHole"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            UserData.nowRoomNumber = 2;
            gameManager.ChangeRoom(UserData.nowRoomNumber);
        });
        ClickEvent.SetOnClickEvent(roomGO["WoodBox"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("MouseBox");
        });
        ClickEvent.SetOnClickEvent(roomGO["Shouji2"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("Shouji");
        });
        ClickEvent.SetOnClickEvent(roomGO["Tansu"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("Tansu");
        });
        ClickEvent.SetOnClickEvent(roomGO["Shouji1"], () =>
        {
            OnClickShouji();
        });
        // Clicking the still fades it out and hides it again.
        ClickEvent.SetOnClickEvent(roomGO["Still"], () =>
        {
            StillFadeOut();
        });
        ClickEvent.SetOnClickEvent(roomGO["Mouse1"], () =>
        {
            UseItemGold();
        });
        ClickEvent.SetOnClickEvent(roomGO["Fukidashi2"], () =>
        {
            GetItemDish();
        });
        ClickEvent.SetOnClickEvent(roomGO["Mouse2"], () =>
        {
            // Mouse2 responds only once the dish has been collected.
            if (!UserData.GetFlag("GetItemDish"))
            {
                return;
            }
            gameManager.ShowTapText("OnClickMouse");
        });

        ChangeImagesByFlag();

        yield return null;
    }


    // Flagによって背景差分を行います
    private void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("OnClickShouji"))
        {
            roomGO["Shouji1"].SetActive(false);
            roomGO["Shouji2"].SetActive(true);
        }

        if (UserData.GetFlag("UseItemGold"))
        {
            roomGO["Mouse1"].SetActive(false);
            roomGO["Mouse2"].SetActive(true);
            // Matches the last target of MouseAnimation, so a rebuilt room shows the mouse where
            // the animation left it.
            roomGO["Mouse2"].transform.localPosition = new Vector3(50f, -210f, -4f);
            roomGO["MouseShadow"].SetActive(true);

            roomGO["Fukidashi1"].SetActive(false);
            roomGO["Fukidashi2"].SetActive(true);
        }

        if (UserData.GetFlag("GetItemDish"))
        {
            roomGO["Fukidashi2"].SetActive(false);
        }
    }


    private void OnClickShouji()
    {
        // Blocks guarded handlers and the item bag during the one-second fade; the completion
        // callback clears the lock and records the flag.
        UserData.isAnimation = true;

        Sound.PlaySE("Katudon", 1.0f);

        roomGO["Still"].SetActive(true);
        roomGO["Still"].GetComponent<SpriteRenderer>().DOFade(1f, 1f).OnComplete(() =>
        {
            UserData.isAnimation = false;
            UserData.SetFlag("OnClickShouji", true);
            ChangeImagesByFlag();
        });
    }


    private void StillFadeOut()
    {
        roomGO["Still"].SetActive(true);
        // Sets isAnimation to false when the fade-out ends, then hides the still.
        roomGO["Still"].GetComponent<SpriteRenderer>().DOFade(0f, 1f).OnComplete(() =>
        {
            UserData.isAnimation = false;
            roomGO["Still"].SetActive(false);
        });
    }


    // 金色のネズミに正しいアイテムを使用し、ネズミが移動する動作を行います
    private void UseItemGold()
    {
        // 違うアイテムだった時の吹き出しを表示
        if (UserData.selectedItem != 25)
        {
            // Any other selection, including none, shows the first speech bubble and a hint text
            // without using an item.
            roomGO["Fukidashi1"].SetActive(true);
            gameManager.ShowTapText("UseItemGoldBefore");
            return;
        }

        // 正しいアイテムを使用
        gameManager.UseItem();
        // UseItem with its default removes item 25 from the bag before the flag is set.
        UserData.SetFlag("UseItemGold", true);
        MouseAnimation();
    }


    // ネズミの動きを生成します
    private void MouseAnimation()
    {
        // OnStart takes the animation lock and swaps Mouse1 for Mouse2; the moves then play one
        // after another, and a callback at 1.2 s into the sequence shows the shadow.
        var seq = DOTween.Sequence()
        .OnStart(() =>
        {
            UserData.isAnimation = true;
            roomGO["Fukidashi1"].SetActive(false);
            roomGO["Mouse1"].SetActive(false);
            roomGO["Mouse2"].SetActive(true);
        })
        .Append(roomGO["Mouse2"].transform.DOLocalMove(new Vector3(226, -65, -4), 0.2f).SetDelay(0.5f))
        .Append(roomGO["Mouse2"].transform.DOLocalMove(new Vector3(226, -165, -4), 0.5f))
        .InsertCallback(1.2f, () =>
        {
            roomGO["MouseShadow"].SetActive(true);
        })
        .Append(roomGO["Mouse2"].transform.DOLocalMove(new Vector3(50, -210, -4), 0.8f).SetDelay(0.5f))
        .OnComplete(() =>
        {
            // Fukidashi2 appears only after the mouse settles, which makes GetItemDish reachable.
            UserData.isAnimation = false;

            roomGO["Fukidashi2"].SetActive(true);
        })
        ;
        seq.Play();
    }


    // 金色のネズミからお皿アイテムを獲得します
    private void GetItemDish()
    {
        // With a full bag, only the notice is shown and neither the item nor the flag is given, so
        // the dish can still be taken after a slot is freed.
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }
        
        // GetItem opens the item popup; the tap text follows, and ChangeImagesByFlag hides the
        // bubble.
        gameManager.GetItem(26);
        UserData.SetFlag("GetItemDish", true);
        gameManager.ShowTapText("GetItemDish");
        ChangeImagesByFlag();
    }
}

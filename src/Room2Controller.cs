/*
 * Main view of room 2. Unlike the detail controllers, it sets UserData.isDetail to false, shows
 * the right arrow and reports an analytics event. Taps open the named details unless
 * UserData.isAnimation is set. Using item 21 on the white cat starts a timed DOTween sequence that
 * moves the cat, slides the upper-left window open and switches to room 8. ChangeImagesByFlag
 * rebuilds the end state of every item action from UserData flags, mirroring what the detail views
 * change, so the room looks right on each return.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;
using DG.Tweening;

public class Room2Controller : LayoutController
{
    /// <summary>
    /// Static and shared by every instance; each activation replaces it with
    /// ObjectController.ObjectGO.
    /// </summary>
    private static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;

    public override IEnumerator OnActiveLayout()
    {
        //アナリティクス
        Analytics.CustomEvent("Room2");

        UserData.isDetail = false;

        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;

        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("R");

        //開いた窓上左を押して部屋移動
        ClickEvent.SetOnClickEvent(roomGO["WindowTopLeftCollider"], () =>
        {
            // This collider is switched on only after the propeller is used, either by
            // ChangeImagesByFlag or by OnClickWindowTop at the end of the window tween.
            UserData.nowRoomNumber = 8;

            gameManager.ChangeRoom(UserData.nowRoomNumber);
        });

        //筆のやつを押す
        ClickEvent.SetOnClickEvent(roomGO["BrushSet"], () =>
        {
            // Guards like this block detail views while the cat sequence runs; that sequence sets
            // isAnimation at its start and clears it in OnComplete.
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("BrushSet");
        });

        //人形を押す
        ClickEvent.SetOnClickEvent(roomGO["DollCollider"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("Doll");
        });

        //掛け軸を押す
        ClickEvent.SetOnClickEvent(roomGO["HangingScrollCollider"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("HangingScroll");
        });

        //窓下を押す
        ClickEvent.SetOnClickEvent(roomGO["WindowBottom"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            gameManager.ShowDetail("WindowBottom");
        });

        //白猫をタップ＝扇風機使用
        ClickEvent.SetOnClickEvent(roomGO["WhiteCat1"], () =>
        {
            UseItemPropeller();
        });

        //窓上左押下
        ClickEvent.SetOnClickEvent(roomGO["WindowTopLeft"], () =>
        {
            if (UserData.isAnimation)
            {
                return;
            }
            // Once the propeller is used, the window has slid open and the collider handles taps,
            // so this hint is shown only before that.
            if (UserData.GetFlag("UseItemPropeller"))
            {
                return;
            }
            gameManager.ShowTapText("UseItemPropellerBefore");
        });

        
        //画像切替
        ChangeImagesByFlag();
        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        //ラーメンゲット済みの場合
        if(UserData.GetFlag("GetItemRamen"))
        {
            roomGO["Ramen"].SetActive(false);
        }

        //育毛剤を使用済みの場合
        if (UserData.GetFlag("UseItemHairTonic"))
        {
            roomGO["Doll1"].SetActive(false);
            roomGO["Doll2"].SetActive(true);
        }

        //髪ゲット済みの場合
        if (UserData.GetFlag("GetItemHair"))
        {
            roomGO["Doll2"].SetActive(false);
            roomGO["Doll3"].SetActive(true);
        }

        //墨を使用済みの場合
        if (UserData.GetFlag("UseItemInk"))
        {
            roomGO["HangingScroll1"].SetActive(false);
            roomGO["HangingScroll2"].SetActive(true);
        }

        //ボールゲット済みの場合
        if (UserData.GetFlag("GetItemBall"))
        {
            roomGO["Ball"].SetActive(false);
        }

        //扇風機を使用済みの場合
        if (UserData.GetFlag("UseItemPropeller"))
        {
            roomGO["WhiteCat"].SetActive(false);
            roomGO["Shadow"].SetActive(false);
            roomGO["WindowTopLeftCollider"].SetActive(true);
            // Places the window at the same local position that OnClickWindowTop tweens to (x 1.3,
            // y 0, z unchanged), so a return visit shows it already open without animating.
            roomGO["WindowTopLeft"].transform.localPosition = new Vector3(1.3f, 0f, roomGO["WindowTopLeft"].transform.localPosition.z);
        }

        //マグネットでラーメンどんぶり移動済みの場合
        if (UserData.GetFlag("UseItemDish"))
        {
            roomGO["Dish1"].SetActive(false);
            roomGO["Dish2"].SetActive(true);
        }
    }

    private void OnClickWindowTop()
    {
        // Moves over 0.5 s and only then enables WindowTopLeftCollider, so the room-change tap
        // cannot fire while the window is still sliding.
        roomGO["WindowTopLeft"].transform.DOLocalMove(new Vector3(1.3f, 0f, roomGO["WindowTopLeft"].transform.localPosition.z), 0.5f)
            .OnComplete(() =>
            {
                roomGO["WindowTopLeftCollider"].SetActive(true);
            });
    }
    private void UseItemPropeller()
    {
        if (UserData.selectedItem != 21)//扇風機を使用
        {
            gameManager.ShowTapText("OnClickWhiteCatR2");
            return;
        }

        gameManager.UseItem(false);
        // The flag is set before the animation starts. Re-entering the room later skips the
        // sequence, and ChangeImagesByFlag shows the end state instead.
        UserData.SetFlag("UseItemPropeller", true);
        WhiteCatAnimation();
    }

    private void WhiteCatAnimation()
    {
        // InsertCallback places each callback at a fixed time from the start of the sequence (1.0,
        // 3.0, 5.0 and 6.8 seconds). Append and Join place the cat and fade tweens after or
        // alongside the previous tween. So the image swaps and the movement are timed by separate
        // rules.
        Sequence tween = DOTween.Sequence()
            .OnStart(() =>
            {
                UserData.isAnimation = true;
                roomGO["Propeller1"].SetActive(true);
            })
            .InsertCallback(1.0f, () =>
            {
                roomGO["WhiteCat1"].SetActive(false);
            })
            .InsertCallback(1.0f, () =>
            {
                roomGO["WhiteCat2"].SetActive(true);
            })
            .InsertCallback(1.0f, () =>
            {
                roomGO["Propeller1"].SetActive(false);
            })
            .InsertCallback(1.0f, () =>
            {
                roomGO["Propeller2"].SetActive(true);
            })
            .Append(roomGO["WhiteCat"].transform.DOLocalMove(new Vector3(0f, 50f, -18f), 0.5f).SetDelay(1f))
            .Join(roomGO["Shadow"].GetComponent<SpriteRenderer>().DOFade(0f, 0.5f))
            .InsertCallback(3.0f, () =>
            {
                roomGO["WhiteCat2"].SetActive(false);
            })
            .InsertCallback(3.0f, () =>
            {
                roomGO["WhiteCat3"].SetActive(true);
            })
            .Append(roomGO["WhiteCat"].transform.DOLocalMove(new Vector3(100f, 255f, -18f), 1f).SetDelay(0.5f))
            .Append(roomGO["WhiteCat"].transform.DOLocalMove(new Vector3(230f, 255f, -18f), 0.5f).SetDelay(0.5f))
            .InsertCallback(5.0f, () =>
            {
                // Starts the window tween, which is not part of this sequence, so it runs
                // alongside the cat's remaining moves.
                OnClickWindowTop();
            })
            .Append(roomGO["WhiteCat"].transform.DOLocalMove(new Vector3(180f, 255f, -18f), 0.3f).SetDelay(0.5f))
            .Append(roomGO["WhiteCat3"].GetComponent<SpriteRenderer>().DOFade(0f, 0.5f))
            .Join(roomGO["Propeller2"].GetComponent<SpriteRenderer>().DOFade(0f, 0.5f))
            .InsertCallback(6.8f, () =>
            {
                // Does the same as the WindowTopLeftCollider tap, moving to room 8 without waiting
                // for a tap.
                AnimationChangeRoom();
            })
            .OnComplete(() =>
            {
                UserData.isAnimation = false;
            });

        tween.Play();
    }

    private  void AnimationChangeRoom()
    {
        UserData.nowRoomNumber = 8;

        gameManager.ChangeRoom(UserData.nowRoomNumber);
    }
}

/*
 * Runs a room puzzle built as a chain of saucepan sprites. Item 6 turns Saucepan1 into Saucepan2,
 * and item 5 turns that into Saucepan3 and starts the raccoon capture, which leaves Saucepan4. A
 * tap on Saucepan4 plays smoke that brings in Saucepan5, which opens a detail view. OnActiveLayout
 * wires the taps, builds four paused raccoon sequences and restores the scene from UserData flags.
 * UserData.isAnimation is the shared input lock: most handlers return while it is set, and the
 * capture and smoke sequences raise and clear it.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class Room5Controller : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    private GameManager gameManager;
    /// <summary>
    /// All four move the same Raccoon transform. The running and caught sequences pause walkingSeq
    /// when they start, so two tweens do not drive it at once.
    /// </summary>
    private Sequence walkingSeq, runningLeftSeq, runningRightSeq, caughtSeq;

    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = false;
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        gameManager.SetArrow("L");

        //鍋
        ClickEvent.SetOnClickEvent(roomGO["Saucepan5"], () =>
        {
            gameManager.ShowDetail("Saucepan");
        });

        //道具箱
        ClickEvent.SetOnClickEvent(roomGO["ToolBox"], () =>
        {
            if(UserData.isAnimation) return;
            gameManager.ShowDetail("ToolBox");
        });

        //鍋にロッド
        ClickEvent.SetOnClickEvent(roomGO["Saucepan1"], () =>
        {
            UseItemRod();
        });

        //鍋にラーメン
        ClickEvent.SetOnClickEvent(roomGO["Saucepan2"], () =>
        {
            if (UserData.isAnimation) return;
            UseItemRamen();
        });

        //わなクリック
        ClickEvent.SetOnClickEvent(roomGO["Saucepan4"], () =>
        {
            if (UserData.isAnimation) return;
            OnClickTrap();
        });

        //たぬきの子クリック
        ClickEvent.SetOnClickEvent(roomGO["Raccoon"], () =>
        {
            if (UserData.isAnimation) return;
            RaccoonRunning();
        });

        //葉
        ClickEvent.SetOnClickEvent(roomGO["Leaf1"], () =>
        {
            GetItemLeaf();
        });

        //落とし穴1
        ClickEvent.SetOnClickEvent(roomGO["Leaf2"], () =>
        {
            gameManager.ShowTapText("OnClickRamenAfter");
        });

        //白い猫
        ClickEvent.SetOnClickEvent(roomGO["WhiteCat"], () =>
        {
            if (UserData.isAnimation) return;
            gameManager.ShowTapText("OnClickWhiteCatR4After");
        });

        //移動の
        walkingSeq = DOTween.Sequence()
            .OnStart(() =>
            {
                // Each loop starts at (-500, -450), walks right 4 s, turns to y 0, walks back 4 s
                // and turns to y 180, 8.4 s per loop.
                roomGO["Raccoon"].transform.localPosition = new Vector3(-500, -450, -10f);
            })
            .Append(roomGO["Raccoon"].transform.DOLocalMove(new Vector3(500, -400, -10f), 4f))
            .Append(roomGO["Raccoon"].transform.DORotate(new Vector3(0, 0, 0), 0.2f))
            .Append(roomGO["Raccoon"].transform.DOLocalMove(new Vector3(-500, -450, -10f), 4f))
            .Append(roomGO["Raccoon"].transform.DORotate(new Vector3(0, 180, 0), 0.2f));
        walkingSeq.Pause();

        //走るの右
        runningRightSeq = DOTween.Sequence()
            .OnStart(() =>
            {
                walkingSeq.Pause();
            })
            .Append(roomGO["Raccoon"].transform.DOLocalMove(new Vector3(500, -400, -10f), 1f).SetDelay(0.5f))
            .Append(roomGO["Raccoon"].transform.DORotate(new Vector3(0, 0, 0), 0.2f));
        runningRightSeq.Pause();
        //走るの左
        runningLeftSeq = DOTween.Sequence()
            .OnStart(() =>
            {
                walkingSeq.Pause();
            })
            .Append(roomGO["Raccoon"].transform.DOLocalMove(new Vector3(-500, -400, -10f), 1f).SetDelay(0.5f))
            .Append(roomGO["Raccoon"].transform.DORotate(new Vector3(0, 180, 0), 0.2f));
        runningLeftSeq.Pause();
        //捕まったの
        caughtSeq = DOTween.Sequence()
            .OnStart(() =>
            {
                UserData.isAnimation = true;
                walkingSeq.Pause();

                // Flips the facing by side. At x < 0 with y 0 it turns to 180, and at x > 0 with y
                // 180 it turns to 0, so it faces x 20. Angles from mid-turn match neither test and
                // are left as they are.
                if (roomGO["Raccoon"].transform.localPosition.x < 0 && roomGO["Raccoon"].transform.localEulerAngles.y == 0)
                {
                    roomGO["Raccoon"].transform.localEulerAngles = new Vector3(0, 180, 0);
                }
                else if (roomGO["Raccoon"].transform.localPosition.x > 0 && roomGO["Raccoon"].transform.localEulerAngles.y == 180)
                {
                    roomGO["Raccoon"].transform.localEulerAngles = new Vector3(0, 0, 0);
                }

            })
            .SetDelay(0.5f)
            .Append(roomGO["Raccoon"].transform.DOLocalMove(new Vector3(20, -370, -10f), 0.5f))
            .Append(roomGO["Raccoon"].GetComponent<SpriteRenderer>().DOFade(0, 0.5f))
            .InsertCallback(0.8f, () =>
            {
                // Both callbacks fire 0.8 s into the timeline, during the fade that runs from 0.5
                // s to 1 s, swapping Saucepan3 for Saucepan4.
                roomGO["Saucepan3"].SetActive(false);
            })
            .InsertCallback(0.8f, () =>
            {
                roomGO["Saucepan4"].SetActive(true);
            })
            .OnComplete(() =>
            {
                UserData.isAnimation = false;
                UserData.SetFlag("OnClickTrapBefore", true);
            });
        caughtSeq.Pause();

        if(UserData.GetFlag("RaccoonMove") && !UserData.GetFlag("OnClickTrapBefore"))
        {
            RaccoonWalking();
        }
        // Covers leaving after UseItemRamen but before caughtSeq completes: the capture counts as
        // done, the raccoon is hidden and the flag is set, so Saucepan4 shows.
        if (UserData.GetFlag("UseItemRamen") && !UserData.GetFlag("OnClickTrapBefore"))
        {
            roomGO["Raccoon"].SetActive(false);
            UserData.SetFlag("OnClickTrapBefore", true);
        }
        ChangeImagesByFlag();
        yield return null;
    }

    // Built paused on every visit; a sequence never played is not dropped with the room.
    void OnDestroy()
    {
        walkingSeq.Kill();
        runningLeftSeq.Kill();
        runningRightSeq.Kill();
        caughtSeq.Kill();
    }

    /// <summary>
    /// Flags are applied in progression order, so each one hides the sprite the previous one
    /// enabled. With Rod, Ramen and TrapBefore all set, only Saucepan4 of the first four ends
    /// active.
    /// </summary>
    void ChangeImagesByFlag()
    {


        if (UserData.GetFlag("UseItemRod"))
        {
            roomGO["Saucepan1"].SetActive(false);
            roomGO["Saucepan2"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemRamen"))
        {
            roomGO["Saucepan2"].SetActive(false);
            roomGO["Saucepan3"].SetActive(true);
        }
        if (UserData.GetFlag("OnClickTrapBefore"))
        {
            roomGO["Saucepan3"].SetActive(false);
            roomGO["Saucepan4"].SetActive(true);
        }
        if (UserData.GetFlag("OnClickTrapEnd"))
        {
            roomGO["Saucepan4"].SetActive(false);
            roomGO["Saucepan5"].SetActive(true);
        }
        if (UserData.GetFlag("GetItemLeaf"))
        {
            roomGO["Leaf1"].SetActive(false);
            roomGO["Leaf2"].SetActive(true);
        }
        if (UserData.GetFlag("UseItemPropeller"))
        {
            roomGO["WhiteCat"].SetActive(true);
        }
    }


    void UseItemRod()
    {
        // No check for an earlier use is needed here, because Saucepan1 is hidden once UseItemRod
        // is set.
        if (UserData.selectedItem != 6)
        {
            gameManager.ShowTapText("UseItemRodBefore");
            return;
        }
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemRod", true);
        ChangeImagesByFlag();
    }
    void UseItemRamen()
    {
        if (UserData.selectedItem != 5)
        {
            gameManager.ShowTapText("UseItemRamenBefore");
            return;
        }
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemRamen", true);
        ChangeImagesByFlag();
        // Saucepan2 has just been hidden, so the capture cannot be started twice.
        caughtSeq.Play();
    }

    /// <summary>
    /// 徘徊するの
    /// </summary>
    void RaccoonWalking()
    {
        walkingSeq.Play().SetLoops(10);
    }

    /// <summary>
    /// 走るの
    /// </summary>
    void RaccoonRunning()
    {
        // y 0 is the facing the walk sets before its leftward leg, so the raccoon runs left. Any
        // other angle, including mid-turn values, runs right.
        if (roomGO["Raccoon"].transform.localEulerAngles.y == 0)
        {
            // Kill(false) stops the walk without jumping to its end, so the run starts from the
            // current spot. The walk does not resume during this visit.
            walkingSeq.Kill(false);
            runningLeftSeq.Play();

        }
        else
        {
            walkingSeq.Kill(false);
            runningRightSeq.Play();
        }
    }
    void OnClickTrap()
    {
        // Blocks a second tap on the trap until the smoke is over.
        UserData.isAnimation = true;
        // After a 0.5 s delay, four smoke sprites fade in and scale to 120 together over 0.5 s. At
        // 0.5 s the trap is swapped for Saucepan5, then all four fade out over the next 0.5 s.
        DOTween.Sequence()
            .OnStart(() =>
            {
                UserData.SetFlag("OnClickTrap", true);
                roomGO["Smoke"].SetActive(true);
                Sound.PlaySE("Owari",1);
            })
            .Join(roomGO["Smoke1"].GetComponent<SpriteRenderer>().DOFade(1f, 0.5f))
            .Join(roomGO["Smoke2"].GetComponent<SpriteRenderer>().DOFade(1f, 0.5f))
            .Join(roomGO["Smoke3"].GetComponent<SpriteRenderer>().DOFade(1f, 0.5f))
            .Join(roomGO["Smoke4"].GetComponent<SpriteRenderer>().DOFade(1f, 0.5f))
            .Join(roomGO["Smoke1"].transform.DOScale(new Vector3(120, 120, 1), 0.5f))
            .Join(roomGO["Smoke2"].transform.DOScale(new Vector3(120, 120, 1), 0.5f))
            .Join(roomGO["Smoke3"].transform.DOScale(new Vector3(120, 120, 1), 0.5f))
            .Join(roomGO["Smoke4"].transform.DOScale(new Vector3(120, 120, 1), 0.5f))
            .InsertCallback(0.5f, () =>
            {
                roomGO["Saucepan4"].SetActive(false);
            })
            .InsertCallback(0.5f, () =>
            {
                roomGO["Saucepan5"].SetActive(true);
            })
            .SetDelay(0.5f)
            .Append(roomGO["Smoke1"].GetComponent<SpriteRenderer>().DOFade(0, 0.5f))
            .Join(roomGO["Smoke2"].GetComponent<SpriteRenderer>().DOFade(0, 0.5f))
            .Join(roomGO["Smoke3"].GetComponent<SpriteRenderer>().DOFade(0, 0.5f))
            .Join(roomGO["Smoke4"].GetComponent<SpriteRenderer>().DOFade(0, 0.5f))
            .OnComplete(() =>
            {
                UserData.isAnimation = false;
                UserData.SetFlag("OnClickTrapEnd", true);
            }).Play();
        // OnClickTrapEnd is still unset here, so the swap to Saucepan5 comes from the 0.5 s
        // callbacks, not from this call.
        ChangeImagesByFlag();
    }

    void GetItemLeaf()
    {
        // With a full inventory no flag is set and the leaf stays, so it can be tapped again
        // later.
        if (UserData.GetFlag("ItemMax"))
        {
            gameManager.IsItemMax();
            return;
        }

        gameManager.GetItem(15, true);
        UserData.SetFlag("GetItemLeaf", true);
        gameManager.ShowTapText("GetItemLeaf");
        ChangeImagesByFlag();
    }
}

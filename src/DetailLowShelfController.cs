/*
 * Shows the lower shelf close-up. The first opening after ShelfButtonQuestClear slides the left
 * door open and records LowShelfDoorOpen. Clicking Tyagama plays a smoke-and-Raccoon tween that
 * ends by setting RaccoonAnimationEnd. Button1 opens the ShelfButtonQuest view until that quest is
 * cleared. UserData.isAnimation is raised during both tweens and blocks the close and Raccoon
 * clicks. ChangeImagesByFlag rebuilds the finished state from the flags on each visit.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ボタンRoomの下の戸棚とおちゃづけの詳細コントローラー
/// </summary>
public class DetailLowShelfController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();   //各GameObject保持用

    private GameManager gameManager;

    /// <summary>
    /// レイアウト移動終了後の行動
    /// </summary>
    public override IEnumerator OnActiveLayout()
    {
        UserData.isDetail = true;
        //共通のGameObjectを取得
        ObjectController.GetAllGameObject(this.gameObject);
        roomGO = ObjectController.ObjectGO;
        ObjectController.HideDictionary();
        //共通スクリプト保管
        gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();

        //矢印の非表示
        gameManager.SetArrow("");

        //クリックイベントの登録
        //戻る用のボタン
        ClickEvent.SetOnClickEvent(roomGO["ButtonBatsu"],
            () =>
            {
                if (UserData.isAnimation) return;
                gameManager.HideDetail();
                Sound.PlaySE("pyoko");
            },
            false
        );
        ClickEvent.SetOnClickEvent(roomGO["Button1"],
            () =>
            {
                if (UserData.GetFlag("ShelfButtonQuestClear")) return;
                gameManager.ShowDetail("ShelfButtonQuest");
            },
            false
        );
        ClickEvent.SetOnClickEvent(roomGO["Tyagama"],
            () =>
            {
                OnClickTeaPot();
            },
            false
        );
        ClickEvent.SetOnClickEvent(roomGO["Raccoon"],
            () =>
            {
                if (UserData.isAnimation) return;
                gameManager.HideDetail();
            },
            false
        );

        // Animates the door only on the first visit after the quest is cleared; later visits place
        // it directly in ChangeImagesByFlag.
        if (UserData.GetFlag("ShelfButtonQuestClear") && !UserData.GetFlag("LowShelfDoorOpen"))
        {
            LowShelfDoorOpen();
        }

        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグの判定でオブジェクトの表示を行う
    /// </summary>
    void ChangeImagesByFlag()
    {
        if (UserData.GetFlag("UseItemButtonAsh"))
        {
            roomGO["Button2"].SetActive(true);
        }
        if (UserData.GetFlag("LowShelfDoorOpen"))
        {
            // Same x as the end of the LowShelfDoorOpen tween, so the animated door and the
            // restored door match.
            roomGO["DoorLeft"].transform.localPosition = new Vector3(275f, 0f, -8f);
        }
        if (UserData.GetFlag("RaccoonAnimationEnd"))
        {
            roomGO["Smoke"].SetActive(true);
            roomGO["Smoke"].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            // These values copy the end of the OnClickTeaPot tweens (alpha 1, scale 120), so a
            // revisit shows the finished scene without replaying it.
            roomGO["Smoke"].transform.localScale = new Vector3(120f, 120f, 1f);
            roomGO["Raccoon"].SetActive(true);
            roomGO["Raccoon"].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            roomGO["Tyagama"].SetActive(false);
        }
    }

    void LowShelfDoorOpen()
    {
        UserData.isAnimation = true;
        // Keeps the door's current z and moves x to 275 over 0.5s after a 0.5s delay. The flag is
        // written only on completion, so ChangeImagesByFlag does not snap the door meanwhile.
        roomGO["DoorLeft"].transform.DOLocalMove(new Vector3(275f, 0f, roomGO["DoorLeft"].transform.localPosition.z), 0.5f)
        .SetDelay(0.5f)
        .OnComplete(() =>
        {
            UserData.SetFlag("LowShelfDoorOpen", true);
            UserData.isAnimation = false;
        });
    }

    void OnClickTeaPot()
    {
        // Set before the tween runs. Room3Controller reads it to swap in Shelf3 and start the
        // Raccoon's exit.
        UserData.SetFlag("OnClickTeaPot", true);
        // All four tweens are joined and start together. Smoke fades in and scales to 120 over
        // 0.5s. Tyagama fades out from 0.2s to 0.7s. Raccoon fades in from 0.2s to 1.2s, so
        // OnComplete fires after about 1.2s.
        DOTween.Sequence()
        .OnStart(() =>
        {
            UserData.isAnimation = true;
            roomGO["Smoke"].SetActive(true);
            roomGO["Raccoon"].SetActive(true);
            Sound.PlaySE("Owari");
        })
        .Join(roomGO["Smoke"].GetComponent<SpriteRenderer>().DOFade(1f, 0.5f))
        .Join(roomGO["Smoke"].transform.DOScale(new Vector3(120f, 120f, 1f), 0.5f))
        .Join(roomGO["Raccoon"].GetComponent<SpriteRenderer>().DOFade(1f, 1f)
        .SetDelay(0.2f))
        .Join(roomGO["Tyagama"].GetComponent<SpriteRenderer>().DOFade(0f, 0.5f)
        .SetDelay(0.2f))
        .OnComplete(() =>
        {
            UserData.isAnimation = false;
            UserData.SetFlag("RaccoonAnimationEnd", true);
            ChangeImagesByFlag();
        })
        .Play();
    }
}

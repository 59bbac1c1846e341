/*
 * Runs a five-press button puzzle on the shelf. Button1 is activated only after item 4 is used on
 * ButtonCollider, which sets UseItemButtonAsh. From then on, each press of Button1 or Button2 is
 * recorded in answer by press order. After the fifth press the sequence is compared with
 * correctAnswer. A miss quietly clears the record. A match sets ShelfButtonQuestClear, shows
 * QuestClear and, one second later, switches to the LowShelf view.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ボタンRoomの戸棚のボタンクイズの詳細コントローラー
/// </summary>
public class DetailShelfButtonQuestController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();   //各GameObject保持用

    private GameManager gameManager;
    /// <summary>
    /// Presses so far, from 0 to 5. It also indexes answer, whose slot 0 is never written.
    /// </summary>
    private int pushCount;
    private int[] answer = new int[] { 0, 0, 0, 0, 0, 0 };
    /// <summary>
    /// Expected press order from slot 1 is 1,2,2,2,1. Slot 0 is 0 in both arrays, so the comparison
    /// loop can start at 0.
    /// </summary>
    private int[] correctAnswer = new int[] { 0, 1, 2, 2, 2, 1 };
    private bool isEqual = true;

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
                gameManager.HideDetail();
                Sound.PlaySE("pyoko");
            },
            false
        );
        //灰用のButtonコライダー
        ClickEvent.SetOnClickEvent(roomGO["ButtonCollider"],
            () =>
            {
                UseItemButtonAsh();
            },
            false
        );
        //ゲームで使用するButton
        if (!UserData.GetFlag("UseItemButtonAshs"))
        {
            for (int i = 1; i <= 2; i++)
            {
                int i_Copy = i;
                ClickEvent.SetOnClickEvent(roomGO["Button" + i],
                    () =>
                    {
                        OnClickButton(i_Copy);
                    },
                    true
                );
            }
        }

        // Each opening starts a fresh attempt; presses from an earlier visit are not kept.
        Reset();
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
            roomGO["ButtonCollider"].SetActive(false);
            roomGO["Button1"].SetActive(true);
        }
    }

    /// <summary>
    /// Button用灰のアイテム使用時の処理
    /// </summary>
    void UseItemButtonAsh()
    {
        // Only item 4 works; other selections leave the collider in place.
        if (UserData.selectedItem != 4) return;
        gameManager.UseItem(false);
        UserData.SetFlag("UseItemButtonAsh", true);
        Sound.PlaySE("mono_in");
        ChangeImagesByFlag();
    }

    /// <summary>
    /// 回答情報やボタンを押した回数の初期化
    /// </summary>
    private void Reset()
    {
        //情報の初期化
        for (int i = 1; i <= 5; i++)
        {
            answer[i] = 0;
        }
        pushCount = 0;
        isEqual = true;
    }

    /// <summary>
    /// ボタンが押された時の処理
    /// </summary>
    /// <param name="buttonNumber">押されたボタンの番号</param>
    private void OnClickButton(int buttonNumber)
    {
        //灰コライダーの処理
        if (!UserData.GetFlag("UseItemButtonAsh")) return;
        //クリア判定
        if (UserData.GetFlag("ShelfButtonQuestClear")) return;
        //ボタンを押した回数カウントUP
        pushCount++;
        Sound.PlaySE("pyoko");
        // pushCount cannot pass 5. At 5, AnswerCheck either resets it to 0 or sets the clear flag,
        // and that flag makes later presses return early.
        answer[pushCount] = buttonNumber;
        if (pushCount == 5)
        {
            //正解判定
            AnswerCheck();
        }
    }
    
    /// <summary>
    /// 正誤判定
    /// </summary>
    private void AnswerCheck()
    {
        //正誤判定
        isEqual = true;
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (correctAnswer[i] != answer[i])
            {
                isEqual = false;
                break;
            }
        }
        //正誤判定後の処理
        if (!isEqual)
        {
            Debug.Log("不正解");
            Reset();
        }
        else
        {
            Debug.Log("正解");
            gameManager.ShowTapText("QuestClear");
            UserData.SetFlag("ShelfButtonQuestClear", true);
            // Invoke calls ChangeDetail by its name string after 1 second, leaving time for the
            // QuestClear text. The string must match the method name.
            Invoke("ChangeDetail", 1);
        }
    }

    private void ChangeDetail()
    {
        gameManager.HideDetail();
        // LowShelf then sees ShelfButtonQuestClear without LowShelfDoorOpen and plays its door
        // animation.
        gameManager.ShowDetail("LowShelf");
    }

}

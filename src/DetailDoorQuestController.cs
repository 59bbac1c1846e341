/*
 * Runs a four-panel door puzzle. Each panel click cycles that panel's value 1→2→3→4→1, saves it
 * with UserData.SetDoorQuestAnswer and swaps the sprite to DetailDoorQuest_Panel plus the value.
 * The OK button compares the panels with correctAnswer. A miss shows QuestFailure and resets every
 * panel to 1. A match sets DoorQuestClear, after which panels ignore clicks and OK just closes the
 * view. SetImage reloads the saved values on each opening, so progress survives leaving the view.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ボタンRoomのドアのクイズの詳細コントローラー
/// </summary>
public class DetailDoorQuestController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();   //各GameObject保持用

    private GameManager gameManager;
    /// <summary>
    /// Index 0 is padding that both arrays hold as 0, so the full-array comparison really tests
    /// only panels 1–4, whose solution is 2,3,3,2.
    /// </summary>
    private int[] answer = new int[] { 0, 1, 1, 1, 1 };
    private int[] correctAnswer = new int[] { 0, 2, 3, 3, 2 };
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
        //画像を変更するボタン
        for (int i = 1; i <= 4; i++)
        {
            // A per-iteration copy; without it every lambda would share i and see 5 after the
            // loop.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i],
            () =>
            {
                OnClickPanel(i_Copy);
            },
            true
            );
        }
        //回答を決定するボタン　
        //押すと回答をチェックして結果を表示する
        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"],
            () =>
            {
                if (!UserData.GetFlag("DoorQuestClear"))
                {
                    AnswerCheck();
                } else
                {
                    gameManager.HideDetail();
                }
            },
            false
        );
        // Must run after roomGO is filled, since it writes the panel sprites.
        SetImage();
        ChangeImagesByFlag();

        yield return null;
    }

    /// <summary>
    /// フラグの判定でオブジェクトの表示を行う
    /// </summary>
    void ChangeImagesByFlag()
    {
    }

    /// <summary>
    /// 回答情報やボタンを押した回数の初期化
    /// </summary>
    private void Reset()
    {
        //情報の初期化
        answer = new int[] { 0, 1, 1, 1, 1 };
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            UserData.SetDoorQuestAnswer(i, 1);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailDoorQuest_Panel" + answer[i]);
        }
        isEqual = true;
    }

    /// <summary>
    /// 画像を更新する
    /// </summary>
    private void SetImage()
    {
        for (int i = 1; i <= answer.Length - 1; i++)
        {
            //各フラグがが0の場合、1を代入する
            if (UserData.GetDoorQuestAnswer(i) == 0)
            {
                // A stored 0 is treated as unset and becomes 1, the lowest panel value, so no
                // sprite name ends in 0.
                UserData.SetDoorQuestAnswer(i, 1);
            }
            answer[i] = UserData.GetDoorQuestAnswer(i);
            roomGO["Panel" + i].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailDoorQuest_Panel" + answer[i]);
        }
    }

    /// <summary>
    /// パネルが押された時の処理
    /// </summary>
    /// <param name="panelNumber">押されたボタンの番号</param>
    private void OnClickPanel(int panelNumber)
    {
        // Once cleared, the panels stay frozen at the solved values.
        if (UserData.GetFlag("DoorQuestClear")) return;
        Sound.PlaySE("pyoko");
        // Example: a panel showing 4 wraps to 1, and one showing 2 becomes 3.
        if (answer[panelNumber] < 4)
        {
            answer[panelNumber]++;
        }
        else
        {
            answer[panelNumber] = 1;
        }
        UserData.SetDoorQuestAnswer(panelNumber, answer[panelNumber]);
        roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailDoorQuest_Panel" + answer[panelNumber]);
    }

    /// <summary>
    /// 正誤判定
    /// </summary>
    private void AnswerCheck()
    {
        if (UserData.GetFlag("DoorQuestClear")) return;
        //正誤判定
        for (int i = 0; i <= answer.Length - 1; i++)
        {
            if (correctAnswer[i] != answer[i])
            {
                // isEqual is not reset here. It starts true, and Reset sets it back to true after
                // each failure.
                isEqual = false;
                break;
            }
        }
        AnswerJudge();
    }

    /// <summary>
    /// 正誤判定後の処理
    /// </summary>
    private void AnswerJudge()
    {
        if (!isEqual)
        {
            //ここに不正解だった時の表示を記述
            gameManager.ShowTapText("QuestFailure");
            // Reset writes 1 into every saved slot and sprite, so the next attempt starts from
            // all-1 panels.
            Reset();
        } else
        {
            //ここに正解だった時の表示を記述
            UserData.SetFlag("DoorQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }

}

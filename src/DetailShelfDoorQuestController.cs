/*
 * Runs a four-panel code lock: each panel cycles through values 1 to 6, every change is saved
 * through UserData and redrawn from the atlas, and OK compares the panels with correctAnswer.
 * SetImage restores the saved values on entry. A wrong answer shows failure text and Reset returns
 * all panels to 1. A right answer sets ShelfDoorQuestClear, after which panels stop responding and
 * OK just closes the view.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailShelfDoorQuestController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;
    // ０番目は使わない
    int[] answer = new int[] { 0, 1, 1, 1, 1 };
    /// <summary>
    /// Index 0 is 0 in both arrays, so the check loop, which starts at 0, passes there; panels 1 to
    /// 4 must read 5, 3, 6, 1.
    /// </summary>
    int[] correctAnswer = new int[] { 0, 5, 3, 6, 1 };
    /// <summary>
    /// Stays true unless AnswerCheck finds a mismatch; only Reset sets it back, which happens after
    /// each failure.
    /// </summary>
    bool isEqual = true;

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
        }, false);      //バツボタン

        for (int i = 1; i <= 4; i++)//パネル1~4まで
        {
            // Per-iteration copy: without it the lambda would capture the single loop variable and
            // see 5 for every panel.
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Panel" + i], () =>
            {
                OnClickPanel(i_Copy);
            }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            if (!UserData.GetFlag("ShelfDoorQuestClear"))
            {
                AnswerCheck();
            }
            else
            {
                gameManager.HideDetail();
            }
        }, false);     //OKボタン

        SetImage();
        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {
        // This is the Panel object, not Panel1 to Panel4; it is shown once the UseItemSword flag
        // is set.
        if (UserData.GetFlag("UseItemSword"))
        {
            roomGO["Panel"].SetActive(true);
        }
    }

    private void Reset()
    {
        answer = new int[] { 0, 1, 1, 1, 1 }; //answerを初期化
        //Panelをリセットし、回答を保存
        for (int r = 1; r <= answer.Length - 1; r++)
        {
            UserData.SetShelfDoorQuestAnswer(r, 1);
            roomGO["Panel" + r].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailShelfDoorQuest_Panel" + answer[r]);
        }

        isEqual = true;
    }
    private void SetImage()
    {//↓Panelの選択している状態を配列に格納
        for (int s = 1; s <= answer.Length - 1; s++)
        {
            // A saved 0 is treated as unset and stored as 1, so every panel starts on a valid
            // sprite.
            if (UserData.GetShelfDoorQuestAnswer(s) == 0)
                UserData.SetShelfDoorQuestAnswer(s, 1);

            answer[s] = UserData.GetShelfDoorQuestAnswer(s);
            roomGO["Panel" + s].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailShelfDoorQuest_Panel" + answer[s]);
        }
    }
    private void OnClickPanel(int panelNumber)
    {
        if (UserData.GetFlag("ShelfDoorQuestClear"))
            return;
        Sound.PlaySE("pyoko");
        // Wraps 6 back to 1; for example, a panel at 6 goes to 1 on the next tap.
        if (answer[panelNumber] < 6)
        {
            answer[panelNumber]++;
        }
        else
        {
            answer[panelNumber] = 1;
        }
        UserData.SetShelfDoorQuestAnswer(panelNumber, answer[panelNumber]);
        roomGO["Panel" + panelNumber].GetComponent<SpriteRenderer>().sprite = GameManager.atlasSprite2.GetSprite("DetailShelfDoorQuest_Panel" + answer[panelNumber]);
    }

    private void AnswerCheck()
    {
        if (UserData.GetFlag("ShelfDoorQuestClear"))
            return;
        for (int t = 0; t <= answer.Length - 1; t++)
        {
            if (!correctAnswer[t].Equals(answer[t]))
            {
                isEqual = false;
                break;
            }
        }
        AnswerJudge();
    }

    private void AnswerJudge()
    {
        if (!isEqual)
        {
            gameManager.ShowTapText("QuestFailure");
            Reset();
        }
        else
        {
            UserData.SetFlag("ShelfDoorQuestClear", true);
            gameManager.ShowTapText("QuestClear");
        }
    }

}

/*
 * Runs a button-order puzzle: each press of buttons 1 to 4 is recorded in the next slot of answer,
 * and OK compares the sequence with correctAnswer. Progress is kept only in memory, and Reset
 * clears it on every activation. Once WoodBoxQuestClear is set, button presses are ignored and OK
 * closes the view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DetailWoodBoxQuestController : LayoutController
{
    static Dictionary<string, GameObject> roomGO = new Dictionary<string, GameObject>();
    GameManager gameManager;
    /// <summary>
    /// Number of presses so far, from 0 to 4; it is also the slot the last press was written to.
    /// </summary>
    int pushCount = 0;
    int[] answer = new int[5];
    /// <summary>
    /// Slot 0 stays 0 on both sides; the winning order is 1, 3, 2, 4, so pressing those buttons and
    /// then OK gives answer {0,1,3,2,4}.
    /// </summary>
    int[] correctAnswer = new int[] { 0, 1, 3, 2, 4 };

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
        }, false); //バツボタン

        for (int i = 1; i <= 4; i++) //ボタン1~4まで
        {
            int i_Copy = i;
            ClickEvent.SetOnClickEvent(roomGO["Button" + i], () =>
            {
                OnClickButton(i_Copy);
            }, true);
        }

        ClickEvent.SetOnClickEvent(roomGO["ButtonOK"], () =>
        {
            if (!UserData.GetFlag("WoodBoxQuestClear"))
            {
                AnswerCheck();
            }
            else
            {
                gameManager.HideDetail();
            }
        }, false);     //OKボタン

        Reset();

        ChangeImagesByFlag();

        yield return null;
    }

    private void ChangeImagesByFlag()
    {

    }

    private void Reset()
    {
        for (int t = 1; t <= 4; t++)
            answer[t] = 0; //answerを初期化
        pushCount = 0;

        isEqual = true;
    }


    private void OnClickButton(int buttonNumber)
    {
        if (UserData.GetFlag("WoodBoxQuestClear"))
            return;
        // A fifth press is ignored, because answer.Length - 1 is 4.
        if (pushCount >= answer.Length - 1)
            return;
        pushCount++;
        Sound.PlaySE("pyoko");
        answer[pushCount] = buttonNumber;
    }

    private void AnswerCheck()
    {
        // Set to true here so each OK press starts from a pass.
        isEqual = true;
        // Unfilled slots stay 0, so pressing OK after fewer than four presses fails.
        for (int t = 0; t <= answer.Length - 1; t++)
            if (!correctAnswer[t].Equals(answer[t]))
            {
                isEqual = false;
                break;
            }

        if (!isEqual)
        {
            Debug.Log("不正解");
            gameManager.ShowTapText("QuestFailure");
            Reset();
        }
        else
        {
            Debug.Log("正解");
            gameManager.ShowTapText("QuestClear");
            UserData.SetFlag("WoodBoxQuestClear", true);
            ChangeImagesByFlag();
        }
    }
}
